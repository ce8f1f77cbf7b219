// Stand-ins for the instruments behind the two coclasses, devices that are not here: a digital
// input and a digitizer, each implementing exactly the interfaces that its wrapper class lists.
// Nothing is measured: the input sees a test signal, and what a call sets is what later calls report.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TorreDor.Stubs
{
    /// <summary>
    /// The roles that both instruments share.
    /// </summary>
    internal abstract class TimeInput : IRoleTimeInputSetup, IRoleTimeInputData, IRoleTimeInputInfo, IVisaConfigure
    {
        protected const double MinSampleRate = 1e3;
        protected const double SpanPerSampleRate = 1 / 2.56;
        const double SourceImpedance = 50;
        const double FullScale = 1;
        const int SignalPeriod = 16;
        const int MemorySamples = 1 << 22;
        static readonly double[] defaultImpedances = { 50, 1e6 };   // by VsaHwConnType

        protected readonly double maxSampleRate;
        protected double centerFreq, trigDelay;
        protected bool idle, hardwareTaken;
        readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        double[] impedances;
        string response;
        double offset = 0.01;
        bool measuring, captured;
        int position;

        protected TimeInput(double maxSampleRate)
        {
            this.maxSampleRate = maxSampleRate;
            Preset();
        }

        public double ScaleFactor { get; private set; }

        public short DataType { get; private set; }

        public int Points { get; private set; }

        public virtual void Preset()
        {
            impedances = (double[])defaultImpedances.Clone();
            settings.Clear();
            response = null;
        }

        public void Autozero()
        {
            offset = 0;
        }

        public void SetConnectorImpedance(VsaHwConnType conn, double dImp)
        {
            impedances[(int)conn] = dImp;
        }

        public void MeasInit()
        {
            measuring = captured = false;
            position = 0;
        }

        public void MeasStart()
        {
            measuring = !idle;
            captured = false;
            position = 0;
        }

        public void SyncWait()
        {
            captured |= measuring;
            measuring = false;
        }

        public void MeasStop()
        {
            measuring = false;
        }

        /// <summary>
        /// The next samples of the captured block, times scale: a sine from a 50 ohm source, as
        /// the input's impedance loads it, plus the input's offset until Autozero; zeros when no
        /// measurement has been captured.
        /// </summary>
        double[] Read(int count, double scale, double fullScale, out bool overload)
        {
            double load = impedances[(int)VsaHwConnType.Input];
            var data = new double[count];
            overload = false;
            for (int i = 0; i < count; i++, position++)
            {
                data[i] = captured ? scale * (offset + load / (load + SourceImpedance) * Math.Sin(2 * Math.PI * position / SignalPeriod)) : 0;
                overload |= Math.Abs(data[i]) > fullScale;
            }
            ScaleFactor = scale;
            Points = count;
            return data;
        }

        public void DataRead(int nPnts, double scale, ref object vData, out bool bOverload)
        {
            vData = Read(nPnts, scale, FullScale, out bOverload);
            DataType = (short)VarEnum.VT_R8;
        }

        public void DataReadRaw(int count, ref object vData, out bool bOverload)
        {
            vData = Read(count, short.MaxValue, short.MaxValue, out bOverload)
                .Select(x => (short)Math.Round(Math.Max(short.MinValue, Math.Min(short.MaxValue, x)))).ToArray();
            DataType = (short)VarEnum.VT_I2;
        }

        /// <summary>
        /// The trigger comes half a sample after the set delay; the LO phase, in radians, is the
        /// center frequency's phase at that moment.
        /// </summary>
        public void TriggerCorrection(out double dDelay, out double dLoPhase)
        {
            dDelay = trigDelay + 0.5 / maxSampleRate;
            dLoPhase = 2 * Math.PI * (centerFreq * dDelay % 1);
        }

        public void CenterFreqLimits(out double cf_min, out double cf_max, out double res)
        {
            cf_min = 0;
            cf_max = maxSampleRate / 2;
            res = maxSampleRate / 4294967296.0;
        }

        public void SamplingParameters(out double pMaxSampleR, out short pMaxDecimation)
        {
            pMaxSampleR = maxSampleRate;
            pMaxDecimation = (short)Math.Floor(Math.Log(maxSampleRate / MinSampleRate, 2));
        }

        public void SettleTimes(int filterLevel, out double analogSettle, out double digitalSettle)
        {
            analogSettle = 32 / maxSampleRate;
            digitalSettle = 64 * Math.Pow(2, filterLevel) / maxSampleRate;
        }

        public void CaptureSize(bool bZoom, double dBw, out int pMin, out int pMax)
        {
            pMax = bZoom ? MemorySamples / 2 : MemorySamples;
            pMin = (int)Math.Min(pMax, Math.Ceiling(maxSampleRate / dBw));
        }

        /// <summary>
        /// The trigger's latency in samples: none free running, longer for each stage it passes.
        /// </summary>
        public int get_TrigInfo(VsaTrigType eTrigType)
        {
            return (int)eTrigType * (int)(maxSampleRate / 1e7);
        }

        public void ValidFreqLimits(out double dMin, out double dMax)
        {
            dMin = 0;
            dMax = maxSampleRate * SpanPerSampleRate;
        }

        public void ConnectionTable(out object pImp, out object pConn)
        {
            pImp = impedances.Clone();
            pConn = Enumerable.Range(0, impedances.Length).ToArray();
        }

        /// <summary>
        /// A command "HEADER value" sets a value; the query "HEADER?" leaves it as the response,
        /// an empty one where nothing was set.
        /// </summary>
        public void SendMessage(string sMsg)
        {
            string[] words = sMsg.Trim().Split(new[] { ' ' }, 2);
            string header = words[0].ToUpperInvariant();
            response = null;
            if (header.EndsWith("?"))
            {
                settings.TryGetValue(header.TrimEnd('?'), out response);
                response = response ?? "";
            }
            else
            {
                settings[header] = words.Length > 1 ? words[1].Trim() : "";
            }
        }

        public void ReadResponse(out string sResponse)
        {
            sResponse = response;
            response = null;
        }

        public void ConfigHw()
        {
            hardwareTaken = true;
        }

        public void ReleaseHw()
        {
            hardwareTaken = false;
        }
    }

    internal class DigitalInput : TimeInput, VsaTimeInputDigital, IRoleTimeInputMeas, IRoleDigitalInputInfo, IRoleDigitalInputSetup
    {
        static readonly Dictionary<string, string[]> moduleBuses = new Dictionary<string, string[]>
        {
            { "Receiver", new[] { "IF_I", "IF_Q" } },
            { "Baseband", new[] { "BB_I", "BB_Q", "BB_Marker" } },
        };
        static readonly Dictionary<string, string> toolModules = new Dictionary<string, string>
        {
            { "Demodulator", "Receiver" },
            { "Spectrum", "Receiver" },
            { "LogicAnalyzer", "Baseband" },
        };

        string module;
        string[] buses;
        VsaDigitalInputType inputType;

        public DigitalInput() : base(160e6)
        {
        }

        public override void Preset()
        {
            base.Preset();
            buses = new string[2];
        }

        public object GetModNames()
        {
            return moduleBuses.Keys.ToArray();
        }

        public object GetModuleNames()
        {
            return GetModNames();
        }

        public object GetModBusNames(string sModule)
        {
            return moduleBuses[sModule];
        }

        public object GetToolNames(string sModule)
        {
            return toolModules.Where(t => t.Value == sModule).Select(t => t.Key).ToArray();
        }

        public string GetToolModule(string sTool)
        {
            string toolModule;
            return toolModules.TryGetValue(sTool, out toolModule) ? toolModule : null;
        }

        public void SetTimeInputInfoDependencies(double dInfoCenterFreq, double dInfoSampleRate, double dInfoTrigDelay, VsaTrigType eInfoTrigType,
            VsaDigitalInputType eInfoInputType, string sInfoModule, string sInfoIBus, string sInfoQBus)
        {
            centerFreq = dInfoCenterFreq;
            trigDelay = dInfoTrigDelay;
            inputType = eInfoInputType;
            module = sInfoModule;
            buses = new[] { sInfoIBus, sInfoQBus };
        }

        public void GetDefaults(out string sModName, out string sBusName1, out string sBusName2, out VsaDigitalInputType eInfoInputType)
        {
            sModName = module;
            sBusName1 = buses[0];
            sBusName2 = buses[1];
            eInfoInputType = inputType;
        }

        public string get_BusName(int index)
        {
            return buses[index];
        }

        public void set_BusName(int index, string pVal)
        {
            buses[index] = pVal;
        }
    }

    internal class Digitizer : TimeInput, VsaTimeInputE1438, IRoleCounter, IRoleTimeInputTriggerArmInfo, IRoleTimeInputScalarInfo, IRoleChannelSync, IExtRef, IRoleTriggerHoldoff
    {
        static readonly double[] referenceFrequencies = { 1e6, 5e6, 10e6 };

        public Digitizer() : base(100e6)
        {
        }

        public VsaSyncModeType SyncMode { get; set; }

        public double CenterFreq
        {
            set { centerFreq = value; }
        }

        public override void Preset()
        {
            base.Preset();
            SyncMode = VsaSyncModeType.Independent;
        }

        /// <summary>
        /// Halves the sample rate while the span still fits; the block covers the duration at
        /// that rate.
        /// </summary>
        public void MakeZoomedMeas(double dCenterF, double dSpan, double dDuration, object pDataVect, out double pdMeasSpan, out int pnBlocksize)
        {
            double sampleRate = maxSampleRate;
            while (sampleRate / 2 >= MinSampleRate && sampleRate / 2 * SpanPerSampleRate >= dSpan)
            {
                sampleRate /= 2;
            }
            centerFreq = dCenterF;
            pdMeasSpan = sampleRate * SpanPerSampleRate;
            pnBlocksize = (int)Math.Ceiling(dDuration * sampleRate);
        }

        void IRoleCounter.MeasStart()
        {
            MeasStart();
        }

        public void MeasFreqLimits(out double dMinMeasFreq, out double dMaxMeasFreq)
        {
            dMinMeasFreq = MinSampleRate * SpanPerSampleRate;
            dMaxMeasFreq = maxSampleRate * SpanPerSampleRate;
        }

        public void MasterSync(int cSlaves, ref IRoleChannelSync ppRoleChSync)
        {
            SyncMode = VsaSyncModeType.Master;
            if (cSlaves > 0)
            {
                ppRoleChSync.SyncMode = VsaSyncModeType.Slave;
            }
        }

        public void MasterCenterFreqSync(double dCenterF, int cSlaves, ref IRoleChannelSync ppRoleChSync)
        {
            MasterSync(cSlaves, ref ppRoleChSync);
            centerFreq = dCenterF;
            if (cSlaves > 0)
            {
                ppRoleChSync.CenterFreq = dCenterF;
            }
        }

        /// <summary>
        /// The stand-in's channels share one clock, so they are in step at once.
        /// </summary>
        void IRoleChannelSync.SyncWait()
        {
        }

        public void ForceToIdle()
        {
            idle = true;
            MeasStop();
        }

        public void ReleaseIdle()
        {
            idle = false;
        }

        /// <summary>
        /// The stand-in has no decimation filters to prepare.
        /// </summary>
        public void PrepareFilterSync()
        {
        }

        public void ExtFreqLimits(out double pMaxFreq, out double pMinFreq, out object pFreqTable)
        {
            pMaxFreq = referenceFrequencies.Max();
            pMinFreq = referenceFrequencies.Min();
            pFreqTable = referenceFrequencies.Clone();
        }

        /// <summary>
        /// The reference reaches the input, and locks, only while the hardware is taken.
        /// </summary>
        public void CheckStatus(out bool pbLocked, out bool pbExtSig)
        {
            pbExtSig = hardwareTaken;
            pbLocked = hardwareTaken;
        }

        public void StatusString(bool bMaster, out string psString, out bool pbOk)
        {
            bool extSig;
            CheckStatus(out pbOk, out extSig);
            psString = (bMaster ? "Master" : "Slave") + " reference " + (pbOk ? "locked" : "unlocked");
        }
    }
}
