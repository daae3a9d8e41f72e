/*
 * Gives each derived type T a single instance, created on first read of Instance through T's
 * constructor (public or not) and reused after that.
 */
using System;

namespace SolraRel.Classes.OvenManager
{
   public abstract class SingletonBase<T> where T : class
   {
      private static readonly Lazy<T> sInstance = new Lazy<T>(() => CreateInstanceOfT());

      public static T Instance
      {
         get { return sInstance.Value; }
      }

      private static T CreateInstanceOfT()
      {
         return Activator.CreateInstance(typeof(T), true) as T;
      }
   }
}
