// Stand-in for Unity's Android bridge: there is no phone here, so each call is written to the log
// with its class, method and arguments; a runnable handed to a call runs at once, as the UI thread
// would run it.
using System;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        readonly string shown;

        /// <summary>
        /// A java.lang.String shows its text; any other object its class.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            shown = className == "java.lang.String" ? "\"" + args[0] + "\"" : className;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Invoke<T>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Invoke<T>(methodName, args);
        }

        /// <summary>
        /// An object field gives a new stand-in object named after it; an int field is 0.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("Android: " + shown + "." + fieldName);
            return Result<T>(fieldName);
        }

        T Invoke<T>(string methodName, object[] args)
        {
            Debug.Log("Android: " + shown + "." + methodName + "(" + string.Join(", ", Array.ConvertAll(args, a => a is AndroidJavaRunnable ? "runnable" : Convert.ToString(a))) + ")");
            foreach (object a in args)
            {
                if (a is AndroidJavaRunnable) ((AndroidJavaRunnable)a)();
            }
            return Result<T>(methodName);
        }

        T Result<T>(string member)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(shown + "." + member) : default(T);
        }

        public override string ToString()
        {
            return shown;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
