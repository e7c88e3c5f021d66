/*
 * Provides AggregateX overloads that fold a sequence like LINQ Aggregate, throwing
 * ArgumentNullException for a null source or delegate before any element is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelraTec.Client.Services.PortableRest
{
  public static class EnumerableExtensions
  {
    /// <summary>
    /// Seeds with the first element: for [1, 2, 3] and addition the accumulator goes 1, 3, 6. A
    /// single element is returned without calling func; an empty source throws
    /// InvalidOperationException.
    /// </summary>
    public static TSource AggregateX<TSource>(this IEnumerable<TSource> source, Func<TSource, TSource, TSource> func)
    {
      if (source == null)
        throw new ArgumentNullException("source");

      if (func == null)
        throw new ArgumentNullException("func");

      using (IEnumerator<TSource> enumerator = source.GetEnumerator())
      {
        if (enumerator.MoveNext())
        {
          TSource accumulate = enumerator.Current;

          while (enumerator.MoveNext())
            accumulate = func(accumulate, enumerator.Current);

          return accumulate;
        }
      }

      throw new InvalidOperationException("The source contains no elements.");
    }

    /// <summary>
    /// Delegates to Enumerable.Aggregate, so an empty source returns the seed unchanged.
    /// </summary>
    public static TAccumulate AggregateX<TSource, TAccumulate>(this IEnumerable<TSource> source, TAccumulate seed, Func<TAccumulate, TSource, TAccumulate> func)
    {
      if (source == null)
        throw new ArgumentNullException("source");

      if (func == null)
        throw new ArgumentNullException("func");

      return source.Aggregate(seed, func);
    }

    /// <summary>
    /// Applies resultSelector once to the folded value, after the whole sequence is read.
    /// </summary>
    public static TResult AggregateX<TSource, TAccumulate, TResult>(this IEnumerable<TSource> source, TAccumulate seed, Func<TAccumulate, TSource, TAccumulate> func, Func<TAccumulate, TResult> resultSelector)
    {
      if (source == null)
        throw new ArgumentNullException("source");

      if (func == null)
        throw new ArgumentNullException("func");

      if (resultSelector == null)
        throw new ArgumentNullException("resultSelector");

      return resultSelector(source.Aggregate(seed, func));
    }
  }
}
