/*
 * Adds a DisplayName extension on Model that turns an enum member into the text shown for it, so
 * callers need no switch of their own over the model families.
 */
namespace ExtensionMethods
{
    public static class Extensions
    {
        /// <summary>
        /// これがあれば、LAQUAの機械かどうかをswitch文で判定しなくて済む。
        /// 【拡張メソッド】
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>表示名</returns>
        public static string DisplayName(this Data.Machine.Model model)
        {
            string name = "";

            // The default label shares the first group's body. Er, and any member not listed in a
            // prefixed group, therefore returns the bare enum name; for example, Model.F72 gives
            // "F72".
            switch (model)
            {
                case Data.Machine.Model.F72:
                case Data.Machine.Model.F73:
                case Data.Machine.Model.F74:
                case Data.Machine.Model.F75:
                case Data.Machine.Model.DS72:
                case Data.Machine.Model.F71:
                case Data.Machine.Model.F72BW:
                case Data.Machine.Model.F74BW:
                case Data.Machine.Model.DS71:
                case Data.Machine.Model.Er:
                case Data.Machine.Model.D72:
                case Data.Machine.Model.D73:
                case Data.Machine.Model.D74:
                case Data.Machine.Model.D75:
                case Data.Machine.Model.ES71:
                case Data.Machine.Model.OM71:
                case Data.Machine.Model.F72G:
                case Data.Machine.Model.F73G:
                case Data.Machine.Model.F74G:
                case Data.Machine.Model.F75G:
                case Data.Machine.Model.DS72G:
                default:
                    name = model.ToString();
                    break;
                // These five members get one fixed prefix and the six below get another.
                // MachineArchive.MachineExplanationset matches exactly these prefixed strings, so
                // every DisplayName result maps back to the same member there. Changing a prefix
                // here needs the same change in that switch.
                case Data.Machine.Model.PH1100:
                case Data.Machine.Model.PH1200:
                case Data.Machine.Model.PH1300:
                case Data.Machine.Model.PC1100:
                case Data.Machine.Model.EC1100:
                    name = "LAQUA-" + model.ToString();
                    break;
                case Data.Machine.Model.PH120:
                case Data.Machine.Model.PH130:
                case Data.Machine.Model.PD110:
                case Data.Machine.Model.DO120:
                case Data.Machine.Model.PC110:
                case Data.Machine.Model.EC120:
                    name = "LAQUAact-" + model.ToString();
                    break;
            }

            return name;
        }
    }
}
