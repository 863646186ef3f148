/*
 * Checks IdWorker's id format under fast generation and that DispatchEngine keeps counting a task
 * until its handler has returned.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Velraren.OnsiteClient.Infrastructure;
using Xunit;

namespace OnsiteClient.Tests
{
    public class InfrastructureCoreTests
    {
        [Fact]
        public void IdWorker_ids_in_one_millisecond_burst_are_unique_19_digit_numbers()
        {
            // AttendeeService.CreateCheckinCode turns nextId() into a check-in code; BventExt accepts 19 digits.
            var worker = new IdWorker(9);
            var ids = new HashSet<long>();
            // A tight loop of 20,000 calls puts several ids in the same millisecond, and each must
            // still differ.
            for (int i = 0; i < 20000; i++)
            {
                var id = worker.nextId();
                Assert.True(ids.Add(id));
                Assert.Matches(Regexs.NumberRegex, id.ToString());
                // Nineteen digits means the id is at least 10^18, and as a long it stays below
                // 2^63.
                Assert.Equal(19, id.ToString().Length);
            }
        }

        [Fact]
        public void DispatchEngine_counts_a_task_as_unfinished_until_its_handler_returns()
        {
            // AbstractDataPuller waits for NotFinishedTaskCount == 0 before it reads what the handlers stored.
            var done = new ConcurrentBag<int>();
            var engine = new DispatchEngine<int>(i => { Thread.Sleep(20); done.Add(i); }, 3, 10);
            for (int i = 0; i < 30; i++)
            {
                engine.AddNewTask(i);
            }

            var sw = Stopwatch.StartNew();
            // Each handler sleeps 20 ms, so the count is polled while tasks are still running. The
            // loop gives up after 10 s, and the assertions then fail.
            while (engine.NotFinishedTaskCount > 0 && sw.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(5);
            }

            Assert.Equal(0, engine.NotFinishedTaskCount);
            Assert.Equal(30, done.Count);
        }
    }
}
