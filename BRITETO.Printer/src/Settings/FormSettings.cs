/*
 * Declares per-model parameter form types, each deriving from FormSetting_HD5880 and adding no
 * behaviour, so every one works exactly as that base form and only the type's name differs. A
 * dialog test tells which form a model opens by that name alone. Five of them (R42P, X3, X1, N31,
 * N31BT) declare a constructor that passes a BasePrinter to the base. The rest declare none, so
 * they get only the implicit parameterless one, which needs an accessible parameterless
 * constructor on FormSetting_HD5880.
 */
namespace BRITETO.Printer.Settings
{
    // The parameter forms of the model lists FormFunctionTest checks: each is the general form.
    public class FormSetting_106B_HTP108K : FormSetting_HD5880
    {
    }

    public class FormSetting_106B : FormSetting_HD5880
    {
    }

    public class FormSetting_106B_Seagull : FormSetting_HD5880
    {
    }

    public class FormSetting_SF106S : FormSetting_HD5880
    {
    }

    public class FormSetting_DL886 : FormSetting_HD5880
    {
    }

    public class FormSetting_DL886W : FormSetting_HD5880
    {
    }

    public class FormSetting_106B_SF : FormSetting_HD5880
    {
    }

    public class FormSetting_118 : FormSetting_HD5880
    {
    }

    public class FormSetting_118_Seagull : FormSetting_HD5880
    {
    }

    public class FormSetting_KM108 : FormSetting_HD5880
    {
    }

    public class FormSetting_KM108BT : FormSetting_HD5880
    {
    }

    public class FormSetting_LPG4NoNet : FormSetting_HD5880
    {
    }

    public class FormSetting_DL888C : FormSetting_HD5880
    {
    }

    public class FormSetting_R42 : FormSetting_HD5880
    {
    }

    public class FormSetting_R42_Seagull : FormSetting_HD5880
    {
    }

    public class FormSetting_A300 : FormSetting_HD5880
    {
    }

    public class FormSetting_T300 : FormSetting_HD5880
    {
    }

    public class FormSetting_HT : FormSetting_HD5880
    {
    }

    public class FormSetting_N41 : FormSetting_HD5880
    {
    }

    public class FormSetting_KM218BT : FormSetting_HD5880
    {
    }

    public class FormSetting_R42P : FormSetting_HD5880
    {
        /// <summary>
        /// C# does not inherit constructors, so only this class and the four below it can be built
        /// with a printer argument; the classes above can be built only without arguments.
        /// </summary>
        public FormSetting_R42P(BasePrinter printer)
            : base(printer)
        {
        }
    }

    public class FormSetting_X3 : FormSetting_HD5880
    {
        public FormSetting_X3(BasePrinter printer)
            : base(printer)
        {
        }
    }

    public class FormSetting_X1 : FormSetting_HD5880
    {
        public FormSetting_X1(BasePrinter printer)
            : base(printer)
        {
        }
    }

    public class FormSetting_N31 : FormSetting_HD5880
    {
        public FormSetting_N31(BasePrinter printer)
            : base(printer)
        {
        }
    }

    public class FormSetting_N31BT : FormSetting_HD5880
    {
        public FormSetting_N31BT(BasePrinter printer)
            : base(printer)
        {
        }
    }
}
