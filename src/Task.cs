/// <summary>
/// Wraps a coroutine in a TaskManager.TaskState created at construction. Start, stop, pause and the
/// state queries are forwarded to that state, and its finished event is raised again with its bool
/// flag passed through unchanged.
/// </summary>
public class Task
{
    //*********************************************
    //  Private Members
    //*********************************************
    TaskManager.TaskState task;

    //*********************************************
    //  Events
    //*********************************************
    public delegate void FinishedHandler(bool manual);
    public event   FinishedHandler Finished;

    //*********************************************
    //  Public Accessors
    //*********************************************
    public bool   Running     { get { return task.Running; } }
    public bool   Paused      { get { return task.Paused; } }

    //*********************************************
    //  Public Methods
    //*********************************************
    public void Start()
    {
        task.Start();
    }

    public void Stop()
    {
        task.Stop();
    }

    public void Pause()
    {
        task.Pause();
    }

    public void Unpause()
    {
        task.Unpause();
    }

    //*********************************************
    //  Initialization
    //*********************************************
    public Task(System.Collections.IEnumerator c, bool autoStart = true)
    {
        task = TaskManager.CreateTask(c);

        task.Finished += TaskFinished;

        // With autoStart set to false, the caller must call Start.
        if (autoStart == true)
            Start();
    }

    void TaskFinished(bool manual)
    {
        // Copying the event to a local means a handler that unsubscribes between the null check
        // and the call cannot cause a null invocation.
        FinishedHandler handler = Finished;

        if (handler != null)
            handler(manual);
    }
}
