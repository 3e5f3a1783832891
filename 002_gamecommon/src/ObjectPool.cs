/*
 * Reuses instances of T through a stack and creates new ones only when the stack is empty.
 * Optional hooks run on each get and release.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool<T> where T : new() {
  private readonly Action<T> mOnGet;
  private readonly Action<T> mOnRelease;
  private readonly Stack<T> mStack = new Stack<T>();

  public int TotalCount { get; private set; }

  /// <summary>
  /// TotalCount counts creations only. With 3 created and 1 released, ActiveCount is 3 - 1 = 2.
  /// </summary>
  public int ActiveCount {
    get {
      return TotalCount - InactiveCount;
    }
  }

  public int InactiveCount {
    get {
      return mStack.Count;
    }
  }

  public ObjectPool(Action<T> onGet, Action<T> onRelease) {
    mOnGet = onGet;
    mOnRelease = onRelease;
  }

  public T Get() {
    T element;
    if (mStack.Count == 0) {
      element = new T();
      TotalCount++;
    } else {
      element = mStack.Pop();
    }

    if (mOnGet != null) {
      mOnGet(element);
    }
    return element;
  }

  public void Release(T element) {
    // The duplicate check only logs: the release hook and the push still run. Contains is a linear
    // scan of the stack.
    if (mStack.Count > 0 && mStack.Contains(element)) {
      Debug.LogError("重复回收该元素~");
    }

    if (mOnRelease != null) {
      mOnRelease(element);
    }
    mStack.Push(element);
  }
}
