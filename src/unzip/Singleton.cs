/*
 * Keeps one lazily created instance per type argument, and that instance holds a single value that
 * callers can save and read back.
 */
using System;

namespace unzip
{
    public sealed class Singleton<T>
    {
        private Singleton(){}
        static Singleton<T> _instance;
        public static Singleton<T> Instance()
        {
            if (_instance == null)
            {
                lock (mutex)
                {
                    // Rechecked under the lock so that callers racing past the first check create
                    // only one instance.
                    if (_instance == null)
                    {
                        _instance = new Singleton<T>();
                    }
                }
            }
            return _instance;
        }
        T _obj;
        static object mutex = new Object();
        public void SaveObject(T obj)
        {
            lock (mutex)
            {
                _obj = obj;
            }
        }
        public T GetObject()
        {
            // Returns the default of T until SaveObject has run.
            return _obj;
        }
    }
}
