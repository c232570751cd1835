/*
 * Delegate type taking a bool encrypt flag and a byte array, returning a byte array.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
