/*
 * Checks that utils.getCPUPerc returns something other than "0%" while a background thread spins
 * in a loop, which the finally block stops by cancelling its token.
 */
using System.Threading;
using pickle.core.tools;
using Xunit;

namespace pickle.Tests.tools
{
    public class UtilsTests
    {
        [Fact]
        public void CpuUsageShowsTheLoadOfABusyThread()
        {
            var busy = new CancellationTokenSource();
            new Thread(() => { while (!busy.IsCancellationRequested) { } }) { IsBackground = true }.Start();
            try
            {
                Assert.NotEqual("0%", utils.getCPUPerc());
            }
            finally
            {
                busy.Cancel();
            }
        }
    }
}
