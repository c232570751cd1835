/*
 * Handles the end of a level. When the object tagged Player enters this trigger, it takes the
 * GameController score, subtracts the whole seconds of elapsed time and hands the result back to
 * the controller. It then reports that result to Google Play Games and saves level progress in
 * PlayerPrefs. Start must run first to find the controller. The trigger handler calls
 * Llevarpuntuaciones before it increments NumeroDeNivel, so leaderboards and level achievements
 * match the level just finished. The component removes itself after one finish.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;

public class FinFase : MonoBehaviour
{
    /// <summary>
    /// Found in Start by tag. The trigger handler uses it without a null check, so the scene needs
    /// a GameController-tagged object carrying that component.
    /// </summary>
    private GameController gameController;
    /// <summary>
    /// Level number set in the Inspector. It builds the PlayerPrefs keys and selects the
    /// leaderboard, and it is increased by one after the finish.
    /// </summary>
    public int NumeroDeNivel;

    public int nuevapuntuacion;
    public int viejapuntuacion;
    /// <summary>
    /// Final score: controller score minus floored elapsed time. It goes negative when the elapsed
    /// seconds exceed the score.
    /// </summary>
    public int puntuacioncontiempo;
    public int tiempoenint;

    /// <summary>
    /// Progress value read back for the next level to decide whether to mark it.
    /// </summary>
    private int nivelterminao;

    // Use this for initialization
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
        
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent <GameController>();
        }
        
        if (gameController == null)
        {
            Debug.Log ("Cannot find 'GameController' script");
        }

        // PlayerPrefs.GetInt yields 0 when no score has been stored under this level's key yet.
        viejapuntuacion = PlayerPrefs.GetInt("Player Score Level" + NumeroDeNivel);
    }

    void OnTriggerEnter(Collider other) 
    {
        // Only the player finishes the level; other colliders entering the trigger are ignored.
        if (other.tag == "Player") 
        {
            nuevapuntuacion = gameController.score;

            // FloorToInt drops partial seconds, so 245.9 seconds costs 245 points, not 246.
            tiempoenint = Mathf.FloorToInt(gameController.Tiempo);

            // Example: score 1200 and Tiempo 245.7 give 1200 - 245 = 955, while score 100 after
            // 300.2 seconds gives -200.
            puntuacioncontiempo = nuevapuntuacion-tiempoenint;

            gameController.AddScoreFinal(puntuacioncontiempo);
            Llevarpuntuaciones();
            // Marks the level just finished with 1 before the counter moves on.
            PlayerPrefs.SetInt("SavedLevel"+(NumeroDeNivel), 1);
            NumeroDeNivel = NumeroDeNivel+1;

            // Reads the following level's key; a key never written reads as 0.
            nivelterminao = PlayerPrefs.GetInt("SavedLevel"+(NumeroDeNivel));

            // Writes 2 only when the next level isn't already 1, so replaying an earlier level
            // never lowers a level finished before back to 2.
            if (nivelterminao != 1)
            {
                PlayerPrefs.SetInt("SavedLevel"+(NumeroDeNivel), 2);
            }

            Debug.Log("SavedLevel = " + NumeroDeNivel);
            gameController.GameWin ();
            // Destroys only this component, not the GameObject, so later trigger entries find no
            // handler and the finish can't be counted twice.
            Destroy(this);

        }
    }

    /// <summary>
    /// Reports the finish to Google Play Games. Nothing is sent when the local user is not signed
    /// in, and every callback ignores its success flag.
    /// </summary>
    void Llevarpuntuaciones()
    {

        if (Social.localUser.authenticated==true)
        {
            // The thresholds are checked independently, so a score above 5000 unlocks both the
            // over-1000 and over-5000 achievements. Reporting 100.0 progress unlocks a standard
            // achievement.
            if (puntuacioncontiempo>1000 && Social.localUser.authenticated == true)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SCORE_OVER_1000", 100.0f, (bool success) => {
                });
            }
            
            if (puntuacioncontiempo>5000 && Social.localUser.authenticated == true)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SCORE_OVER_5000", 100.0f, (bool success) => {
                });
            }
            
            // Reached only when elapsed seconds exceed the score by more than 1000.
            if (puntuacioncontiempo<-1000 && Social.localUser.authenticated == true)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_SCORE_UNDER_MINUS_1000", 100.0f, (bool success) => {
                });
            }

            // Both incremental achievements advance by the final score itself. The cast requires
            // Social.Active to be a PlayGamesPlatform, otherwise it throws InvalidCastException.
            if (Social.localUser.authenticated == true)
            {
                ((PlayGamesPlatform) Social.Active).IncrementAchievement(
                    "ACHIEVEMENT_ID_INCREMENTAL_SCORE_1", puntuacioncontiempo, (bool success) => {
                    });
                ((PlayGamesPlatform) Social.Active).IncrementAchievement(
                    "ACHIEVEMENT_ID_INCREMENTAL_SCORE_2", puntuacioncontiempo, (bool success) => {
                    });
            }

            // Each level from 1 to 32 has its own leaderboard, chosen by the number of the level
            // just finished; any other number posts no leaderboard score. Levels 1, 5, 10, 15, 20,
            // 23, 26, 29 and 32 also unlock a level achievement.
            if (NumeroDeNivel==1)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_1", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_1", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==2)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_2", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==3)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_3", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==4)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_4", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==5)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_5", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==6)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_6", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==7)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_7", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==8)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_8", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==9)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_9", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==10)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_10", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==11)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_11", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==12)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_12", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==13)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_13", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==14)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_14", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==15)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_15", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_15", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==16)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_16", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==17)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_17", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==18)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_18", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==19)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_19", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==20)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_20", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==21)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_21", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==22)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_22", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==23)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_23", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_23", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==24)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_24", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==25)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_25", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==26)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_26", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_26", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==27)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_27", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==28)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_28", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==29)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_29", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_29", 100.0f, (bool success) => {
                });
            }
            
            if (NumeroDeNivel==30)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_30", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==31)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_31", (bool success) => {
                });
            }
            
            if (NumeroDeNivel==32)
            {
                Social.ReportScore(puntuacioncontiempo, "LEADERBOARD_ID_LEVEL_32", (bool success) => {
                });
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_32", 100.0f, (bool success) => {
                });
                // Level 32 is the only level that unlocks two achievements.
                Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_32_SECOND", 100.0f, (bool success) => {
                });
            }
        }
    }
}
