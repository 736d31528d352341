// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaRunnable); android.os.StatFs answers from this machine's disk (engine not available here).
using System;
using System.IO;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    // A Java object. Only android.os.StatFs is known here; a plugin can subclass this to be another Java object.
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        readonly object[] constructorArgs;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            constructorArgs = args ?? new object[0];
            // Only StatFs arguments are checked here: any other class name is accepted, whereas
            // Unity throws AndroidJavaException for a Java class it can't find.
            if (className == "android.os.StatFs" && (constructorArgs.Length != 1 || !(constructorArgs[0] is string)))
                throw new AndroidJavaException("java.lang.NoSuchMethodError: no constructor StatFs with these arguments");
        }

        public virtual void Call(string methodName, params object[] args) { Answer(methodName); }

        public virtual T Call<T>(string methodName, params object[] args)
        {
            return (T)Convert.ChangeType(Answer(methodName), typeof(T));
        }

        object Answer(string method)
        {
            if (className == "android.os.StatFs")
            {
                DriveInfo d = new DriveInfo(Path.GetFullPath((string)constructorArgs[0]));
                // The block size is fixed at 4096 here, whereas the real StatFs reports the file
                // system's own block size.
                const long block = 4096;
                switch (method)
                {
                    case "getBlockSize": return (int)block;
                    case "getBlockSizeLong": return block;
                    case "getAvailableBlocks": return (int)Math.Min(int.MaxValue, d.AvailableFreeSpace / block);
                    case "getAvailableBlocksLong": return d.AvailableFreeSpace / block;
                }
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: no method " + method + " in " + className);
        }

        public virtual void Dispose() { }
    }
}
