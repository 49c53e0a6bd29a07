/*
 * Stand-in for Unity's UnityEngine.GameObject: a named holder of components. It joins the scene when
 * it is made; AddComponent creates the component and, for a MonoBehaviour, registers it with
 * PlayerLoop, which runs its Awake at once.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			T component = (T)Activator.CreateInstance(typeof(T), flags, null, null, null);
			component.gameObject = this;
			component.name = name;
			components.Add(component);

			MonoBehaviour behaviour = component as MonoBehaviour;
			if(behaviour != null) {
				PlayerLoop.Add(behaviour);
			}

			return component;
		}
	}
}
