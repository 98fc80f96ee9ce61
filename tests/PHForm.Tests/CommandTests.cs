/*
 * Pins down the exact strings made by the command builders (MakeControl, MakeRequest,
 * MakeAbnormal), the reply checks in CheckResponse and the UserID helpers that add or strip a
 * trailing user-ID field. Each builder joins with commas a leading letter (C, R or A), a
 * two-letter code and any argument. The UserID rows show which Model values take the ID, and in
 * the cases shown the A commands are left bare. All calls are pure string functions, so the tests
 * share no state.
 */
using System;
using Data.Command;
using Data.Machine;
using Xunit;

namespace PHForm.Tests
{
    public class CommandTests
    {
        [Fact]
        public void FixedBuildersJoinTheirFieldsWithCommas()
        {
            // Booleans become 1 or 0, and numeric arguments are appended as decimal text, as 12 is
            // in C,BR,12.
            Assert.Equal("C,OL,1", MakeControl.Connect(true));
            Assert.Equal("C,OL,0", MakeControl.Connect(false));
            Assert.Equal("C,BR", MakeControl.BreakFollow());
            Assert.Equal("C,BR,12", MakeControl.BreakFollowRow(12));
            Assert.Equal("C,MS", MakeControl.StartMeas());
            Assert.Equal("C,CN", MakeControl.BreakInMem());
            Assert.Equal("C,CH,0", MakeControl.SetIndCh(0));
            Assert.Equal("C,HC,3", MakeControl.SetHold(3));
            Assert.Equal("R,PC,1", MakeRequest.ReqCalibPH(1));
            Assert.Equal("R,IC,2", MakeRequest.ReqCalibIon(2));
            Assert.Equal("R,CC", MakeRequest.ReqCalibCond());
            Assert.Equal("R,SC", MakeRequest.ReqCalibSali());
            Assert.Equal("R,AC", MakeRequest.ReqCalibDO());
            Assert.Equal("R,OC,1", MakeRequest.ReqCalibORP(1));
            Assert.Equal("R,MD,2", MakeRequest.ReqMeasData(2));
            Assert.Equal("R,MC", MakeRequest.ReqMemCnt());
            Assert.Equal("A,AM,1", MakeAbnormal.ToAbnormalMode(true));
            Assert.Equal("A,RS", MakeAbnormal.ReadModel());
            Assert.Equal("A,SR", MakeAbnormal.ReadSerial());
            Assert.Equal("A,AV", MakeAbnormal.ReqSoftVer());
        }

        [Theory]
        [InlineData(MeasMode.PH, "C,PH,2")]
        [InlineData(MeasMode.MV, "C,MV,2")]
        [InlineData(MeasMode.ORP, "C,OR,2")]
        [InlineData(MeasMode.Ion, "C,IO,2")]
        [InlineData(MeasMode.COND, "C,CO")]
        [InlineData(MeasMode.Sali, "C,SA")]
        [InlineData(MeasMode.Resi, "C,OH")]
        [InlineData(MeasMode.Tds, "C,TD")]
        [InlineData(MeasMode.DO, "C,DO")]
        [InlineData(MeasMode.SO, "C,SO")]
        [InlineData(MeasMode.O2, "C,OX")]
        [InlineData(MeasMode.Machine, "")]
        public void SetMeasModeSendsChannelOnlyForElectrodeModes(MeasMode mode, string expected)
        {
            // Only PH, MV, ORP and Ion append the channel (2 here); the other modes send their
            // code alone, and Machine builds an empty string rather than a command.
            Assert.Equal(expected, MakeControl.SetMeasMode(mode, 2));
        }

        [Theory]
        [InlineData(1, "C,MS,1")]
        [InlineData(2, "C,MS,2")]
        [InlineData(3, null)]
        public void StartMeasRowAcceptsChannelsOneAndTwo(int ch, string expected)
        {
            // Channel 3 returns null instead of throwing, so a caller must check the result before
            // sending it.
            Assert.Equal(expected, MakeControl.StartMeasRow((byte)ch));
        }

        [Theory]
        [InlineData("ER,1", 11)]
        [InlineData("RMC,5", 0)]
        public void CheckErrorGivesMeterErrorPlusTen(string reply, int expected)
        {
            // An ER reply gives its number plus ten, so ER,1 gives 11; any other reply gives 0.
            Assert.Equal(expected, CheckResponse.CheckError(reply));
        }

        [Fact]
        public void CheckErrorThrowsOnMissingOrBadNumber()
        {
            // The number is read without checks: a missing second field fails on the array index,
            // and a non-numeric one fails when parsed.
            Assert.Throws<IndexOutOfRangeException>(() => CheckResponse.CheckError("ER"));
            Assert.Throws<FormatException>(() => CheckResponse.CheckError("ER,x"));
        }

        [Theory]
        [InlineData("OK", 0)]
        [InlineData("OKAY", 1)]
        public void CheckOkAcceptsOnlyOkFirstField(string reply, int expected)
        {
            // The first field must equal OK exactly; OKAY gives 1.
            Assert.Equal(expected, CheckResponse.CheckOK(reply));
        }

        [Theory]
        [InlineData(Model.F72G, "R,MC", "R,MC, ")]
        [InlineData(Model.DS72G, "A,RS", "A,RS")]
        [InlineData(Model.F72, "R,MC", "R,MC")]
        [InlineData(Model.F73G, null, null)]
        public void AddUserIdAppendsBlankIdForIdModelsExceptACommands(Model model, string cmd, string expected)
        {
            // F72G and DS72G take an ID, yet A,RS stays bare; the ID added is a comma and a blank.
            // F72 takes none, and a null command comes back null.
            Assert.Equal(expected, UserID.CheckAndAddUserID(cmd, model));
        }

        [Theory]
        [InlineData(Model.F74G, "RMC,5,X", "RMC,5")]
        [InlineData(Model.F74G, "OK", "OK")]
        [InlineData(Model.F74, "RMC,5,X", "RMC,5,X")]
        [InlineData(Model.F74G, "", "")]
        public void RemoveUserIdCutsLastFieldForIdModels(Model model, string reply, string expected)
        {
            // For ID models the last comma-separated field is cut off. A one-field reply such as
            // OK, or an empty one, comes back unchanged, and the non-ID F74 keeps its replies
            // whole.
            Assert.Equal(expected, UserID.CheckAndRemoveUserID(reply, model));
        }

        [Theory]
        [InlineData("C,OL,0", "C,OL,0, ")]
        [InlineData("C,OL,0, ", "C,OL,0")]
        [InlineData("A,RS", "A,RS")]
        [InlineData("", "")]
        public void ReplaceUserIdTogglesBlankId(string cmd, string expected)
        {
            // Without a model the blank ID is toggled: added when absent and removed when present.
            // A commands and empty strings pass through unchanged.
            Assert.Equal(expected, UserID.ReplaceUserID(cmd));
        }
    }
}
