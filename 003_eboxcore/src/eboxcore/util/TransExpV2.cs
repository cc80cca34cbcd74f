/*
 * Copies objects by building and compiling, once per TIn/TOut pair, a delegate that creates a new
 * TOut and sets each of its writable properties from the TIn property of the same name; Trans just
 * calls that cached delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;


namespace eboxcore.util
{
	public static class TransExpV2<TIn, TOut>
	{
		/// <summary>
		/// Each closed generic type gets its own static field, so GetFunc runs once per type pair.
		/// </summary>
		private static readonly Func<TIn, TOut> cache = GetFunc();

		private static Func<TIn, TOut> GetFunc()
		{
			ParameterExpression parameterExpression = Expression.Parameter(typeof(TIn), "p");
			List<MemberBinding> memberBindingList = new List<MemberBinding>();

			foreach (var item in typeof(TOut).GetProperties())
			{
				if (!item.CanWrite)
					continue;

				// TIn must have a property with this name, otherwise Expression.Property throws.
				MemberExpression property = Expression.Property(parameterExpression, typeof(TIn).GetProperty(item.Name));
				MemberBinding memberBinding = Expression.Bind(item, property);
				memberBindingList.Add(memberBinding);
			}

			MemberInitExpression memberInitExpression = Expression.MemberInit(Expression.New(typeof(TOut)), memberBindingList.ToArray());
			Expression<Func<TIn, TOut>> lambda = Expression.Lambda<Func<TIn, TOut>>(memberInitExpression, new ParameterExpression[] { parameterExpression });

			return lambda.Compile();
		}
		public static TOut Trans(TIn tIn)
		{
			return cache(tIn);
		}
	}

}
