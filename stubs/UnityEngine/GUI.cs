/*
 * Stand-in for the engine's immediate-mode GUI, its UI components and the social platform. Nothing
 * is drawn: GUI.Button, Toggle and SelectionGrid answer a click, that is mouse button 0 pressed
 * this frame inside the rect, in GUI coordinates less the offsets of the scroll views open around it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        static GUISkin current = new GUISkin();
        static readonly Stack<Vector2> offsets = new Stack<Vector2>();

        /// <summary>Set to null, the skin falls back to a default one.</summary>
        public static GUISkin skin { get => current; set => current = value ?? new GUISkin(); }
        public static Matrix4x4 matrix = Matrix4x4.identity;

        internal static void Reset() { current = new GUISkin(); matrix = Matrix4x4.identity; offsets.Clear(); }
        internal static void BeginFrame() => offsets.Clear();
        internal static Vector2 Offset => offsets.Count == 0 ? Vector2.zero : offsets.Peek();

        static bool Clicked(Rect position)
        {
            if (!Input.GetMouseButtonDown(0)) return false;
            var p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) - Offset;
            return position.Contains(p);
        }

        public static bool Button(Rect position, string text) => Clicked(position);
        public static bool Button(Rect position, string text, GUIStyle style) => Clicked(position);
        public static bool Toggle(Rect position, bool value, string text) => Clicked(position) ? !value : value;

        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
        {
            int rows = (texts.Length + xCount - 1) / xCount;
            float w = position.width / xCount, h = position.height / rows;
            for (int i = 0; i < texts.Length; i++)
                if (Clicked(new Rect(position.x + i % xCount * w, position.y + i / xCount * h, w, h))) return i;
            return selected;
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) =>
            BeginScrollView(position, scrollPosition, viewRect, false, false);
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) =>
            BeginScrollView(position, scrollPosition, viewRect, false, false);
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            offsets.Push(Offset + new Vector2(position.x, position.y) - scrollPosition);
            return scrollPosition;
        }
        public static void EndScrollView() => offsets.Pop();
    }

    public static class GUIUtility
    {
        public static Vector2 GUIToScreenPoint(Vector2 guiPoint) => guiPoint + GUI.Offset;
    }

    public static class Social
    {
        static SocialPlatforms.ISocialPlatform active;
        /// <summary>Starts as a platform whose user is not signed in.</summary>
        public static SocialPlatforms.ISocialPlatform Active { get => active ??= new SocialPlatforms.Local(); set => active = value; }
        public static SocialPlatforms.ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
    }

    /// <summary>The platform the engine starts with: nobody signs in and every report answers false.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser => this;
        public bool authenticated => false;
        public void Authenticate(Action<bool> callback) => callback(false);
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
        public void ReportScore(long score, string board, Action<bool> callback) => callback(false);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}
