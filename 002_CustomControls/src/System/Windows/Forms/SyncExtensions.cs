using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;

namespace System.Windows.Forms
{
  public static class SyncExtensions
  {
    public static void ShowDialogSync(this Window window, Window owner)
    {
      ShowDialogSync<object>(window, owner);
    }

    /// <summary>
    /// Blocks by running a nested main loop until the dialog closes. Returns default(T) if the
    /// dialog task faults or is cancelled. It must be called on the UI thread:
    /// FromCurrentSynchronizationContext throws when there is no current context.
    /// </summary>
    public static T ShowDialogSync<T>(this Window window, Window owner)
    {
      using var cts = new CancellationTokenSource();

      T result = default;
      window.ShowDialog<T>(owner).ContinueWith(t =>
      {
        // success means closed with the dialogresult
        if (t.IsCompletedSuccessfully)
          result = t.Result;

        // this is very important: cancel the mainloop
        cts.Cancel();
      }, TaskScheduler.FromCurrentSynchronizationContext());

      // wait until canceled
      Dispatcher.UIThread.MainLoop(cts.Token);
      return result;
    }

    public static T ShowDialogSync1<T>(this Window window, Window owner)
    {
      return window.ShowDialog<T>(owner).WaitOnDispatcherFrame();
    }

    /// <summary>
    /// If the task is already complete, no frame is pushed. GetResult rethrows the task's
    /// exception, unlike ShowDialogSync, which swallows it.
    /// </summary>
    public static T WaitOnDispatcherFrame<T>(this Task<T> task)
    {
      if (!task.IsCompleted)
      {
        var frame = new DispatcherFrame();
        // ended by a posted job: a flag set on a pool thread alone does not wake the dispatcher
        task.ContinueWith(
            (_, s) => Dispatcher.UIThread.Post(() => ((DispatcherFrame)s).Continue = false),
            frame
        );


        Dispatcher.UIThread.PushFrame(frame);
      }

      return task.GetAwaiter().GetResult();
    }

    /// <summary>
    /// The same wait for a task with no result; no frame is pushed for a completed task either.
    /// </summary>
    public static void WaitOnDispatcherFrame(this Task task)
    {
      (task.IsCompleted ? task : task.ContinueWith(t => t).WaitOnDispatcherFrame()).GetAwaiter().GetResult();
    }
  }
}
