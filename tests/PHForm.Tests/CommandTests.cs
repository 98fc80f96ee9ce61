using Data.Command;
using Xunit;

namespace PHForm.Tests
{
    public class CommandTests
    {
        [Fact]
        public void CheckOkAcceptsOnlyOk()
        {
            Assert.Equal(0, CheckResponse.CheckOK("OK"));
        }
    }
}
