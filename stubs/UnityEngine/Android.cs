// Stand-in for the Android device bridge (AndroidJavaClass, AndroidJavaObject, AndroidJavaRunnable): runs a runnable handed to it and logs every other call.
namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName) => Make<T>(className + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log("AndroidJava " + className + "." + methodName);
            return Make<T>(className + "." + methodName);
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJava " + className + "." + methodName);
            foreach (object arg in args) (arg as AndroidJavaRunnable)?.Invoke();
        }

        /// <summary>
        /// Any return type other than AndroidJavaObject gives its default value here. Unity returns
        /// the value that Java gives back.
        /// </summary>
        static T Make<T>(string name) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name) : default(T);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
