/*
 * Caches, per type T, a compiled delegate that calls T's parameterless constructor.
 */
using System;
using System.Linq.Expressions;

namespace Lanvitra {
    public static class New<T> where T : new() {
        public static readonly Func<T> Instance = Expression.Lambda<Func<T>>(
                Expression.New(typeof(T))).Compile();
    }
}
