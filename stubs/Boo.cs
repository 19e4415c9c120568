// Stand-in for the Boo runtime: what the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
	}

	// A state machine: MoveNext resumes at _state, and Yield sets the next state and value.
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;

		public T Current { get; private set; }

		object IEnumerator.Current => Current;

		public abstract bool MoveNext();

		public void Reset() => throw new NotSupportedException();

		public void Dispose() { }

		protected bool Yield(int state, T value) {
			_state = state;
			Current = value;
			return true;
		}
	}
}
