// Runs coroutines (IEnumerators) without Unity's coroutine runner: a started task's enumerator is
// stepped once a frame from Futile's update signal until it ends or is stopped.
using System.Collections;

public class TaskManager
{
	public class TaskState
	{
		public delegate void FinishedHandler(bool manual);
		public event FinishedHandler Finished;

		protected IEnumerator _coroutine;
		protected bool _running;
		protected bool _paused;
		protected bool _stopped;

		public TaskState(IEnumerator coroutine)
		{
			_coroutine = coroutine;
		}

		public bool Running
		{
			get { return _running; }
		}

		public bool Paused
		{
			get { return _paused; }
		}

		public void Pause()
		{
			_paused = true;
		}

		public void Unpause()
		{
			_paused = false;
		}

		public void Start()
		{
			_running = true;
			Futile.instance.SignalUpdate += HandleUpdate;
		}

		public void Stop()
		{
			_stopped = true;
			_running = false;
		}

		// One step a frame; when the coroutine has ended or was stopped, Finished is raised once
		// with manual set when Stop ended it.
		protected void HandleUpdate()
		{
			if (_running)
			{
				if (_paused || _coroutine.MoveNext())
				{
					return;
				}
				_running = false;
			}

			Futile.instance.SignalUpdate -= HandleUpdate;

			FinishedHandler handler = Finished;
			if (handler != null)
			{
				handler(_stopped);
			}
		}
	}

	public static TaskState CreateTask(IEnumerator coroutine)
	{
		return new TaskState(coroutine);
	}
}
