// Stand-in for the Unity engine: Resources.
// Reads the folder Resources/ beside the binaries, or the folder in UNITY_RESOURCES:
// .xml/.txt/.bytes give a TextAsset, .prefab a placeholder prefab, other files and missing art a
// blank object of the asked type named after the asset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        static readonly Type[] s_ArtTypes =
        {
            typeof(Texture), typeof(Texture2D), typeof(AudioClip), typeof(Material), typeof(Mesh), typeof(Shader), typeof(AnimationClip)
        };

        internal static string Root
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
                return string.IsNullOrEmpty(dir) ? Path.Combine(AppContext.BaseDirectory, "Resources") : dir;
            }
        }

        internal static void ClearCache()
        {
            s_Cache.Clear();
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            path = path.Replace('\\', '/').Trim('/');
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            string name = Path.GetFileName(path);
            if (Directory.Exists(dir))
            {
                List<string> files = new List<string>(Directory.GetFiles(dir));
                files.Sort(StringComparer.Ordinal);
                // exact spelling first, then any case
                foreach (bool exact in new[] { true, false })
                {
                    foreach (string file in files)
                    {
                        string fileName = Path.GetFileNameWithoutExtension(file);
                        if (file.EndsWith(".meta") || !string.Equals(fileName, name, exact ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) continue;
                        Object asset = LoadFile(file, systemTypeInstance);
                        if (asset != null) return asset;
                    }
                }
            }
            // Unity gives null for an asset it cannot find; here an art type instead gives a blank
            // object, and each later load of that path and type gives the same cached one.
            if (IsArt(systemTypeInstance)) return Cached("missing:" + path, systemTypeInstance, () => Blank(systemTypeInstance, name, null));
            return null;
        }

        public static Object[] LoadAll(string path)
        {
            return LoadAll(path, typeof(Object));
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o);
        }

        // Every asset of the type in the folder and its subfolders.
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> found = new List<Object>();
            string dir = Path.Combine(Root, path.Replace('\\', '/').Trim('/'));
            if (!Directory.Exists(dir)) return found.ToArray();
            List<string> files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (file.EndsWith(".meta")) continue;
                Object asset = LoadFile(file, systemTypeInstance);
                if (asset != null) found.Add(asset);
            }
            return found.ToArray();
        }

        /// <summary>
        /// Frees nothing and returns nothing; Unity unloads assets that nothing references and
        /// returns an AsyncOperation, while here every loaded asset stays in the cache.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }

        internal static bool IsArt(Type t)
        {
            return Array.IndexOf(s_ArtTypes, t) >= 0;
        }

        // The type a file gives by its extension; null when the extension says nothing.
        static Type KindOf(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".prefab": return typeof(GameObject);
                case ".xml": case ".txt": case ".bytes": return typeof(TextAsset);
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".bmp": case ".gif": return typeof(Texture2D);
                case ".wav": case ".mp3": case ".ogg": case ".aif": case ".aiff": return typeof(AudioClip);
                case ".mat": return typeof(Material);
                case ".shader": return typeof(Shader);
                case ".anim": return typeof(AnimationClip);
                case ".asset": case ".obj": case ".fbx": return typeof(Mesh);
                default: return null;
            }
        }

        // The asset the file gives for the asked type, or null if it gives no such asset.
        static Object LoadFile(string file, Type asked)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            Type kind = KindOf(file);
            if (kind == typeof(GameObject) && typeof(Component).IsAssignableFrom(asked))
            {
                GameObject prefab = (GameObject)LoadFile(file, typeof(GameObject));
                return prefab.GetComponent(asked);
            }
            if (kind == null)
            {
                if (IsArt(asked)) kind = asked;
                else if (asked == typeof(Object)) kind = typeof(Object);
                else return null;
            }
            if (!asked.IsAssignableFrom(kind)) return null;
            if (kind == typeof(GameObject)) return Cached(file, kind, () => Prefabs.Read(file, name));
            if (kind == typeof(TextAsset)) return Cached(file, kind, () => new TextAsset(name, File.ReadAllBytes(file)));
            return Cached(file, kind, () => Blank(kind, name, file));
        }

        static Object Cached(string key, Type type, Func<Object> make)
        {
            key = key + "|" + type.FullName;
            Object asset;
            if (!s_Cache.TryGetValue(key, out asset) || asset == null)
            {
                asset = make();
                s_Cache[key] = asset;
            }
            return asset;
        }

        // A blank art object; a PNG file gives the texture its size.
        internal static Object Blank(Type type, string name, string file)
        {
            Object o;
            if (type == typeof(Texture) || type == typeof(Texture2D))
            {
                int width = 1, height = 1;
                if (file != null) PngSize(file, ref width, ref height);
                o = new Texture2D(width, height);
            }
            else if (type == typeof(Material))
            {
                o = new Material((Shader)null);
            }
            else
            {
                o = (Object)Activator.CreateInstance(type, true);
            }
            o.name = name;
            return o;
        }

        static void PngSize(string file, ref int width, ref int height)
        {
            byte[] head = new byte[24];
            using (FileStream s = File.OpenRead(file))
            {
                if (s.Read(head, 0, 24) < 24 || head[1] != 'P' || head[2] != 'N' || head[3] != 'G') return;
            }
            width = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
            height = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
        }
    }
}
