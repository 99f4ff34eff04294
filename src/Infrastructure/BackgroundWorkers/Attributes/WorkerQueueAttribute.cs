/*
 * Method-only attribute that tags a method with a queue name passed to its constructor.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class WorkerQueueAttribute : Attribute
    {
        public WorkerQueueAttribute(string queueName)
        {
            QueueName = queueName;
        }
        /// <summary>
        /// The public setter lets an attribute usage also assign QueueName as a named argument.
        /// </summary>
        public string QueueName { get; set; }
    }
}
