// Stand-in for Unity's scene manager: the host registers a builder for each scene name, and a load
// asked for happens at the end of the frame (Engine.Frame).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string next;
        static AsyncOperation loading;

        public static string activeScene { get; private set; }

        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            next = sceneName;
            return loading = new AsyncOperation();
        }

        internal static void Build()
        {
            activeScene = next;
            next = null;
            builders[activeScene]();
            loading.isDone = true;
        }

        internal static void Reset() => next = activeScene = null;
    }
}
