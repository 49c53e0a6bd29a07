/*
 * Stand-in only (not Unity API): the engine's frame loop, driven by the host and the tests. It keeps
 * the scene's GameObjects and live MonoBehaviours in creation order. RunFrame sets Time, runs Start
 * on behaviours that have not started yet, then Update on every live behaviour. Destroy takes a
 * GameObject or component out and calls OnDestroy; a destroyed behaviour gets no further calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static public class PlayerLoop
	{
		static private List<GameObject> _gameObjects = new List<GameObject>();
		static private List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static private List<MonoBehaviour> _notStarted = new List<MonoBehaviour>();

		static public void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;

			// Behaviours added by a Start also start before this frame's updates.
			while(_notStarted.Count > 0) {
				MonoBehaviour[] starting = _notStarted.ToArray();
				_notStarted.Clear();
				foreach(MonoBehaviour behaviour in starting) {
					if(_behaviours.Contains(behaviour)) {
						Call(behaviour, "Start");
					}
				}
			}

			// Behaviours added during the updates wait for the next frame.
			foreach(MonoBehaviour behaviour in _behaviours.ToArray()) {
				if(_behaviours.Contains(behaviour)) {
					Call(behaviour, "Update");
				}
			}
		}

		static internal void Add(GameObject gameObject)
		{
			_gameObjects.Add(gameObject);
		}

		static internal void Add(MonoBehaviour behaviour)
		{
			_behaviours.Add(behaviour);
			_notStarted.Add(behaviour);
			Call(behaviour, "Awake");
		}

		static internal void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if(gameObject != null) {
				foreach(Component component in gameObject.components.ToArray()) {
					DestroyComponent(component);
				}
				_gameObjects.Remove(gameObject);
			} else {
				Component component = obj as Component;
				if(component != null) {
					DestroyComponent(component);
				}
			}
		}

		static internal void DestroyAll()
		{
			foreach(GameObject gameObject in _gameObjects.ToArray()) {
				Destroy(gameObject);
			}
		}

		static private void DestroyComponent(Component component)
		{
			component.gameObject.components.Remove(component);

			MonoBehaviour behaviour = component as MonoBehaviour;
			if(behaviour != null && _behaviours.Remove(behaviour)) {
				_notStarted.Remove(behaviour);
				Call(behaviour, "OnDestroy");
			}
		}

		static private void Call(MonoBehaviour behaviour, string methodName)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for(Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod(methodName, flags, null, Type.EmptyTypes, null);
				if(method != null) {
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
