/*
 * Holds the shared helper objects used across the program and creates each one on first request.
 * Each Initialize method builds its object only when the field is null, so repeated calls keep the
 * first instance. The task bar icon object is instead created when this type is first used, and
 * InitializeVistaDB stores its object in modDatabase.oVDB rather than here.
 */
using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule()]
    internal sealed class modClassInitization
    {
        internal static CodeGen.Produce oCodeGen;
        internal static BELNELIXHelper oBELNELIXHelper;
        internal static DateTimes oDateTimes;
        internal static CodeViewer oCodeViewer;

        internal static TaskBarIcon.TaskBarIconClass oTaskBarIcon = new TaskBarIcon.TaskBarIconClass();

        internal static void InitializeCodeGen()
        {
            if (oCodeGen is null)
            {
                oCodeGen = new CodeGen.Produce();
            }
        }

        internal static void InitializeBELNELIXHelper()
        {
            if (oBELNELIXHelper is null)
            {
                oBELNELIXHelper = new BELNELIXHelper();
            }
        }

        internal static void InitializeVistaDB()
        {
            if (modDatabase.oVDB is null)
            {
                var t = new DAL.VistaDB();
                // The connection string is set before the object is stored, so modDatabase.oVDB
                // only ever receives an already configured object.
                t.ConnectionString = modDatabase._cnVDB;
                modDatabase.oVDB = t;
            }
        }

        internal static void InitializeDateTimes()
        {
            if (oDateTimes is null)
            {
                oDateTimes = new DateTimes();
            }
        }

        internal static void InitializeCodeViewer()
        {
            if (oCodeViewer is null)
            {
                oCodeViewer = new CodeViewer();
            }
        }
    }
}
