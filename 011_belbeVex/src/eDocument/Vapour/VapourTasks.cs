/*
 * Keeps a list of tasks so WaitForAllTasks can block until all of them finish. Add and Remove
 * reject null, and removing a task that is not in the list does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace eDocument.Vapour
{
    public class VapourTasks
    {
        private List<Task> Tasks { get; }

        public VapourTasks()
        {
            Tasks = new List<Task>();
        }

        public void Add(Task task)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            Tasks.Add(task);
        }

        public void Remove(Task task)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            Tasks.Remove(task);
        }

        public void WaitForAllTasks()
        {
            // Task.WhenAll copies the list, so tasks added after this call are not waited for.
            // Wait throws an AggregateException if any task faulted.
            Task couldBeTheMainThread = Task.WhenAll(Tasks);
            couldBeTheMainThread.Wait();
        }
    }
}
