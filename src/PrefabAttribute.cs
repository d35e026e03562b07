/*
 * A class-only attribute that carries a prefab name; the parameterless form leaves it null.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class PrefabAttribute : Attribute
{
	public readonly string Name;
	
	public PrefabAttribute(string name)
	{
		Name = name;       
	}
	public PrefabAttribute()
	{
		Name = null;
	}
}
