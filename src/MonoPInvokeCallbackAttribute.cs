/*
 * Declares an attribute that takes a type and stores nothing.
 */
using System;


public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
