/*
 * Checks the data rules that the meter code depends on. These cover unit strings built from mode,
 * main-unit and sub-unit codes, date reading, NaN-aware min/max, and the ModelFunction table of
 * what each Model can do. The per-model rules are tested against every member of Model through
 * AssertTrueOnlyFor, so adding a Model value means placing it in these lists. The last two tests
 * change MachineArchive and DeserializeData, which are static, and clear the deserialized lists at
 * both ends so other tests see them empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.Machine;
using ExtensionMethods;
using Xunit;

namespace PHForm.Tests
{
    public class DataRulesTests
    {
        /// <summary>
        /// Taken from the enum itself, so it includes Er and any model added later.
        /// </summary>
        static readonly Model[] All = (Model[])Enum.GetValues(typeof(Model));
        static readonly Model[] G = { Model.F72G, Model.F73G, Model.F74G, Model.F75G, Model.DS72G };
        static readonly Model[] Act = { Model.PH120, Model.PH130, Model.PD110, Model.DO120, Model.PC110, Model.EC120 };
        /// <summary>
        /// The five LAQUA models plus the Act group; several rules below hold for every model
        /// outside this set.
        /// </summary>
        static readonly Model[] Laqua = new[] { Model.PH1100, Model.PH1200, Model.PH1300, Model.PC1100, Model.EC1100 }.Concat(Act).ToArray();

        static void AssertTrueOnlyFor(Func<Model, bool> rule, IEnumerable<Model> models)
        {
            // Each model is checked both ways: the rule must be true for a listed model and false
            // for every other, and the model name in the message shows which one broke.
            foreach (Model m in All)
                Assert.True(rule(m) == models.Contains(m), m.ToString());
        }

        [Theory]
        [InlineData("10", "1", "2", "mS/cm")]
        [InlineData("10", "0", "0", "S/m")]
        [InlineData("12", "1", "3", "kΩ･cm")]
        [InlineData("05", "1", "1", "umol/L")]
        [InlineData("11", "1", "0", "%")]
        [InlineData("03", "9", "0", "mV")]
        [InlineData("01", "0", "2", null)]
        [InlineData("10", " ", "2", null)]
        [InlineData("05", "2", "0", null)]
        [InlineData("99", "1", "1", null)]
        public void UnitSetJoinsPrefixAndMainUnit(string mode, string main, string sub, string expected)
        {
            // Worked cases: mode 10 with main 1 and sub 2 gives mS/cm, and with main 0 and sub 0
            // it gives S/m; mode 03 ignores main 9 and gives mV. Null comes from a blank main
            // code, a main code out of range for the mode (2 for mode 05), mode 01 and the unknown
            // mode 99.
            Assert.Equal(expected, Unit.unitSet(mode, main, sub));
        }

        [Theory]
        [InlineData("12", "1", "3", "kOhm cm")]
        [InlineData("12", "0", "0", "Ohm m")]
        public void UnitSetForTextSpellsOhmInAscii(string mode, string main, string sub, string expected)
        {
            // Same units, with Ω and the ･ separator spelt as Ohm and a space so that text output
            // stays ASCII.
            Assert.Equal(expected, Unit.unitSetForText(mode, main, sub));
        }

        [Theory]
        [InlineData("10", "1", "0", "cm^-1")]
        [InlineData("10", "0", "0", "m^-1")]
        [InlineData("05", "0", "2", "mg/L")]
        [InlineData("05", "1", "3", "mol/L")]
        [InlineData("15", "0", "2", "mg/L")]
        [InlineData("12", "1", "0", null)]
        [InlineData("01", "0", "0", null)]
        [InlineData("99", "0", "0", null)]
        public void CalibUnitSetUsesCellConstantAndIgnoresPrefixForOxygen(string mode, string main, string sub, string expected)
        {
            // Mode 10 gives a cell-constant unit whose cm or m follows the main code. Modes 05 and
            // 15 give a concentration, where main 1 with sub 3 yields mol/L with no prefix. Modes
            // 12, 01 and 99 give null.
            Assert.Equal(expected, Unit.calibUnitSet(mode, main, sub));
        }

        [Theory]
        [InlineData("1", "2", -1)]
        [InlineData("4", "3", 1)]
        [InlineData("9", "0", 0)]
        public void CompareSubUnitOrdersByPower(string a, string b, int expected)
        {
            // The result is negative when the first code is smaller and positive when it is
            // larger; 9 against 0 compares as 0.
            Assert.Equal(expected, Unit.CompareSubUnit(a, b));
        }

        [Theory]
        [InlineData("3", 2500, "2", 0.0025)]
        [InlineData("2", 2.5, "3", 2500000)]
        [InlineData("0", 7, "x", 7)]
        public void ConvertResultIntoMaxUnitRescalesByPowersOfThousand(string max, double value, string sub, double expected)
        {
            // Trace: 2500 at sub 2 converted into max 3 becomes 0.0025, and 2.5 at sub 3 converted
            // into max 2 becomes 2,500,000, so between codes 2 and 3 the factor is a million. The
            // unknown sub code x leaves 7 unchanged. Results are compared to nine decimals.
            Assert.Equal(expected, Unit.ConvertResultIntoMaxUnit(max, value, sub), 9);
        }

        [Fact]
        public void CalibFillUnitFillsBlanksInPlaceWithFirstUnit()
        {
            var units = new[] { " ", "1", null, "2" };
            // The same array comes back, edited in place: blanks (a space or null) take the first
            // real unit, so { " ", "1", null, "2" } becomes { "1", "1", "1", "2" }. With no real
            // unit, nothing changes.
            Assert.Same(units, Unit.calibFillUnit(units));
            Assert.Equal(new[] { "1", "1", "1", "2" }, units);
            var blank = new[] { " ", null };
            Assert.Equal(new[] { " ", null }, Unit.calibFillUnit(blank));
        }

        [Fact]
        public void StringToDateReadsSixFieldsOrNull()
        {
            // Six fields are read from the start index, which is 1 here so that "x" is skipped.
            Assert.Equal(new DateTime(2020, 1, 5, 9, 7, 3), Utils.StringToDate(new[] { "x", "2020", "01", "05", "09", "07", "03" }, 1));
            // A blank year gives null even though the other fields are empty, and a null array
            // gives null too; only a non-numeric field, such as month "x", throws.
            Assert.Null(Utils.StringToDate(new[] { "    ", "", "", "", "", "" }, 0));
            Assert.Null(Utils.StringToDate(null, 0));
            Assert.Throws<FormatException>(() => Utils.StringToDate(new[] { "2020", "x", "05", "09", "07", "03" }, 0));
        }

        [Fact]
        public void MinMaxNoNaNSkipsNaNAndFailsWithoutNumbers()
        {
            // Both start at -9, so the test can see them overwritten on success and left alone on
            // failure.
            double min = -9, max = -9;
            Assert.True(Utils.MinMaxNoNaN(new List<double> { 3, 1, 2 }, ref min, ref max));
            Assert.Equal((1.0, 3.0), (min, max));
            var withNaN = new List<double> { double.NaN, 5, -1 };
            Assert.True(Utils.MinMaxNoNaN(withNaN, ref min, ref max));
            Assert.Equal((-1.0, 5.0), (min, max));
            // NaN entries are skipped without being removed from the list.
            Assert.Equal(3, withNaN.Count);
            foreach (var list in new[] { new List<double> { double.NaN }, new List<double>(), null })
                Assert.False(Utils.MinMaxNoNaN(list, ref min, ref max));
            Assert.Equal((-1.0, 5.0), (min, max));
        }

        // One row per case of the switch (models sharing a case take the same path).
        [Theory]
        [InlineData(Model.F72, true, true, false, "11110000000", "00000000000")]
        [InlineData(Model.F73, true, true, true, "11110000000", "11110000000")]
        [InlineData(Model.F74, true, true, true, "11110000000", "00001111000")]
        [InlineData(Model.F75, true, true, false, "11100000000", "00000000000")]
        [InlineData(Model.F75G, true, true, false, "11100000000", "00000000000")]
        [InlineData(Model.DS72, true, false, true, "00000000000", "00001111000")]
        [InlineData(Model.F71, false, true, false, "11000000000", "00000000000")]
        [InlineData(Model.PH1300, false, true, false, "11010000000", "00000000000")]
        [InlineData(Model.F72BW, false, true, false, "11010000000", "00000000000")]
        [InlineData(Model.F74BW, false, true, true, "11010000000", "00001111000")]
        [InlineData(Model.PC1100, false, true, true, "11000000000", "00001111000")]
        [InlineData(Model.DS71, false, false, true, "00000000000", "00001111000")]
        [InlineData(Model.D72, false, true, false, "11000000000", "00000000000")]
        [InlineData(Model.D73, false, true, true, "11010000000", "11010000000")]
        [InlineData(Model.D74, false, true, true, "11000000000", "00001111000")]
        [InlineData(Model.D75, false, true, true, "11000000000", "00000000111")]
        [InlineData(Model.ES71, false, true, false, "00001111000", "00000000000")]
        [InlineData(Model.OM71, false, true, false, "00000000111", "00000000000")]
        [InlineData(Model.Er, false, false, false, "00000000000", "00000000000")]
        public void ModelFunctionTableGivesSpecChannelsAndModes(Model model, bool hs, bool ch1, bool ch2, string modes1, string modes2)
        {
            // Each channel's measurable-mode flags become an 11-character string of 1s and 0s in
            // array order, so each row of the table compares as one value.
            var f = new ModelFunction(model);
            Func<bool[], string> bits = a => string.Concat(a.Select(b => b ? '1' : '0'));
            Assert.Equal((hs, ch1, ch2, modes1, modes2), (f.IsHighSpec, f.Ch1Available, f.Ch2Available, bits(f.Ch1CanMeas), bits(f.Ch2CanMeas)));
        }

        [Fact]
        public void InstantaneousModeAndSaltCalibExceptLaquaModels()
        {
            // Both rules are true for every model outside Laqua and false inside it.
            AssertTrueOnlyFor(ModelFunction.HasInstantaneousMode, All.Except(Laqua));
            AssertTrueOnlyFor(ModelFunction.HasSaltCalib, All.Except(Laqua));
        }

        [Fact]
        public void OneSecondWaitForD7xEs71Om71AndLaquaAct()
        {
            // Only the D7x models, ES71, OM71 and the Act group wait one second before fetching
            // data.
            AssertTrueOnlyFor(ModelFunction.DoesNeed1SecWaitBeforeGetData,
                new[] { Model.D72, Model.D73, Model.D74, Model.D75, Model.ES71, Model.OM71 }.Concat(Act));
        }

        [Fact]
        public void UserIdOnlyForGModels()
        {
            // The G models are exactly those for which UserID adds or strips the ID field.
            AssertTrueOnlyFor(ModelFunction.HasUserID, G);
        }

        [Fact]
        public void ApacTypeAndMultipleCondCalibForGAndLaquaModels()
        {
            AssertTrueOnlyFor(ModelFunction.IsApacType, G.Concat(Laqua));
            AssertTrueOnlyFor(ModelFunction.IsMultipleCondCalib, G.Concat(Laqua));
        }

        [Fact]
        public void ChannelReplacementForLowSpecCh2OnlyModels()
        {
            // Only DS71 and EC1100; the table above shows DS71 with channel 2 as its only
            // available channel.
            AssertTrueOnlyFor(ModelFunction.IsChannelReplacementNecessary, new[] { Model.DS71, Model.EC1100 });
        }

        [Theory]
        [InlineData(Model.F74BW, "F74BW")]
        [InlineData(Model.Er, "Er")]
        [InlineData(Model.PC1100, "LAQUA-PC1100")]
        [InlineData(Model.DO120, "LAQUAact-DO120")]
        public void DisplayNamePrefixesLaquaSeries(Model model, string expected)
        {
            // Plain models keep the enum name, LAQUA models gain LAQUA-, and the Act group gains
            // LAQUAact-.
            Assert.Equal(expected, model.DisplayName());
        }

        [Fact]
        public void MachineExplanationSetReadsDisplayNamesBackAndSetsSpec()
        {
            foreach (Model m in All)
            {
                // HiLowSpec is first set to the opposite value, so the assertion proves that
                // MachineExplanationset writes it.
                MachineArchive.HiLowSpec = !new ModelFunction(m).IsHighSpec;
                // Passing each display name back must give the same Model for every member, so no
                // two display names may clash.
                MachineArchive.MachineExplanationset(m.DisplayName(), null, null, null, null);
                Assert.Equal(m, MachineArchive.Model);
                Assert.Equal(new ModelFunction(m).IsHighSpec, MachineArchive.HiLowSpec);
            }
            // A LAQUA model name without its prefix is not recognised: Model becomes Er with low
            // spec, while the other four fields are still stored.
            MachineArchive.MachineExplanationset("PH1100", "S1", "N1", "D1", "P1");
            Assert.Equal((Model.Er, false), (MachineArchive.Model, MachineArchive.HiLowSpec));
            // Null arguments keep the stored values, so only Name changes, to N2.
            MachineArchive.MachineExplanationset(null, null, "N2", null, null);
            Assert.Equal(new[] { "S1", "N2", "D1", "P1" },
                new[] { MachineArchive.SerialNum, MachineArchive.Name, MachineArchive.Description, MachineArchive.ProgramNo });
        }

        [Fact]
        public void FiledataSelectCopiesNameOfMatchingSerialOrClears()
        {
            // The lists are static, so clearing them first keeps earlier data out. With empty
            // lists, filedataSelect leaves Name and Description as they were.
            DeserializeData.de_serial.Clear(); DeserializeData.de_name.Clear(); DeserializeData.de_descri.Clear();
            MachineArchive.MachineExplanationset("F72", "S2", "old", "old", null);
            MachineArchive.filedataSelect();
            Assert.Equal(("old", "old"), (MachineArchive.Name, MachineArchive.Description));
            DeserializeData.de_serial.AddRange(new[] { "S1", "S2" });
            DeserializeData.de_name.AddRange(new[] { "n1", "n2" });
            DeserializeData.de_descri.AddRange(new[] { "d1", "d2" });
            // The three lists are parallel: S2 at index 1 selects n2 and d2 from the same index.
            MachineArchive.filedataSelect();
            Assert.Equal(("n2", "d2"), (MachineArchive.Name, MachineArchive.Description));
            MachineArchive.MachineExplanationset(null, "S3", null, null, null);
            // When the lists have entries but S3 is not among them, Name and Description are both
            // cleared to empty strings instead of kept.
            MachineArchive.filedataSelect();
            Assert.Equal(("", ""), (MachineArchive.Name, MachineArchive.Description));
            DeserializeData.de_serial.Clear(); DeserializeData.de_name.Clear(); DeserializeData.de_descri.Clear();
        }
    }
}
