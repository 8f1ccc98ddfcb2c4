/*
 * Get pops a pooled instance or builds one through Activator, which needs a public parameterless
 * constructor; Release runs releaseCallback before pushing. cap only sets the initial stack
 * capacity, not a limit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class calrivioObjectPool<T> where T : class
{
	private readonly Stack<T> m_Stack = new Stack<T>();
	public Action<T> releaseCallback;
	public calrivioObjectPool(int cap) {
		m_Stack = new Stack<T> (cap);
	}

	public T Get()
	{
		if (m_Stack.Count == 0) {
			return Activator.CreateInstance<T>();
		}
		return m_Stack.Pop();
	}

	public void Release(T element)
	{
        if (element == null) {
            return;
        }
		if (m_Stack.Contains(element))
		{
			Debug.LogError("Internal error. Trying to destroy object that is already released to pool.");
            return;
		}
		if (releaseCallback != null)
		{
			releaseCallback(element);
		}
		m_Stack.Push(element);
	}

    public void Clear()
    {
        m_Stack.Clear();
    }
}
