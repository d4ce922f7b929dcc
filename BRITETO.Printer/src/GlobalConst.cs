/*
 * Adds five static string fields to the partial GlobalConst class, alongside the model lists the
 * printer code reads.
 */
using System.Windows.Forms;

namespace BRITETO.Printer
{
    public partial class GlobalConst
    {
        /// <summary>
        /// None of these fields has an initializer, so each reads null until assigned.
        /// </summary>
        public static string Briteto_LORVITEC_i8;
        public static string Briteto_TP80BE__QUADETEC;
        public static string FTN_ParameterSetting_LORVITEC_i8;
        public static string Dorvanex_ParameterSetting;
        public static string FTN_N_Set_LORVITEC_i8;
    }
}
