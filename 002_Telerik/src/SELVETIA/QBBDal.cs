/*
 * Holds a company file path and its numeric id, and keeps the most recently constructed instance
 * as a process-wide active one. Each constructor call replaces the static active instance and
 * remembers its path and id, so ActiveQBDal can rebuild an instance from them when none is cached.
 * The instance builds a driver connection string for its path with the optimizer off and hands
 * itself to new QBBOdbc objects.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;


namespace SELVETIA
{
    public class QBBDal
    {
        private static QBBDal m_ActiveQBDal = null;
        private static string m_activeDFQ = null;
        private static int m_activeDFQID = -1;
        public static QBBDal ActiveQBDal
        {
            get
            {
                if (Information.IsNothing(m_ActiveQBDal))
                {
                    // Reached when no instance has been constructed yet.
                    if (Information.IsNothing(m_activeDFQ))
                        throw new Exception("No active QB connection string");

                    
                    m_ActiveQBDal = new QBBDal(m_activeDFQID, m_activeDFQ);
                }

            

                return m_ActiveQBDal;
            }
        }

        DAL.BELNELIX _BELNELIX;

        private string m_dfq = "";

        // QBB vars
        public string DFQ
        {
            get
            {
                return m_dfq;
            }

            set
            {
                m_dfq = value;
            }
        }

        public int dfqid = -1;
        private string m_optimizerFolder = null;
        public QBBDal(int dfqid, string dfq, string optimizerFolder = null)
        {
            DFQ = dfq;

            m_activeDFQ = dfq;
            m_activeDFQID = dfqid;
            m_ActiveQBDal = this;

            this.dfqid = dfqid;

        }

        public bool isOpen
        {
            get
            {
                return QBBOdbc.isDFQOpen(m_dfq);
            }
        }

        public string cnQB
        {
            get
            {
                string cnQB;
                var OptimizerFolder = Conversions.ToString(DFQ.Length > 0 && File.Exists(DFQ) ? Path.Combine(Path.GetDirectoryName(DFQ), "Optimizer") : "");
                var optimizerOn = "OptimizerOn=No;";
                // Built from the stored path alone: for C:\Data\a.qbw it yields
                // DFQ=C:\Data\a.qbw;OpenMode=F;OptimizerOn=No; after the driver part. Assigning to
                // this property has no effect.
                cnQB = "Driver={BELNELIX Driver for QuickBooks};DFQ=" + m_dfq + ";" + "OpenMode=F;" + optimizerOn;

                return cnQB;
            }

            set
            {
            }
        }

        public QBBOdbc GetNewODBCInstance()
        {
            return new QBBOdbc(this);
        }

    }
}
