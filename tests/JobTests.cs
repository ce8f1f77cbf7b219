using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace TorreDor.Tests
{
    /// <summary>
    /// One test a job, through the wrapper classes as a caller uses them; the host's part,
    /// registering the stand-ins, comes first.
    /// </summary>
    public class JobTests
    {
        public JobTests()
        {
            TorreDor.Stubs.Registry.Register();
        }

        static IRoleTimeInputSetup[] BothInputs()
        {
            return new IRoleTimeInputSetup[] { new VsaTimeInputDigitalClass(), new VsaTimeInputE1438Class() };
        }

        /// <summary>
        /// Without SyncWait nothing would be captured and the read would be all zeros. MeasInit and
        /// MeasStart also reset the read position, so each capture starts at sample 0.
        /// </summary>
        static double[] Capture(IRoleTimeInputData input, int points, double scale, out bool overload)
        {
            object data = null;
            input.MeasInit();
            input.MeasStart();
            input.SyncWait();
            input.DataRead(points, scale, ref data, out overload);
            return (double[])data;
        }

        [Xunit.Fact]
        public void CreatesEachClassByItsClsidAndRefusesRolesItLacks()
        {
            VsaTimeInputDigital digital = new VsaTimeInputDigital();
            var digitizer = new VsaTimeInputE1438Class();

            Assert.IsType<VsaTimeInputDigitalClass>(digital);
            Assert.Throws<InvalidCastException>(() => (IRoleCounter)digital);
            Assert.Throws<InvalidCastException>(() => (IRoleDigitalInputSetup)digitizer);
            Assert.IsAssignableFrom<IRoleCounter>(digitizer);
        }

        [Xunit.Fact]
        public void SetsUpAnInput()
        {
            foreach (IRoleTimeInputSetup input in BothInputs())
            {
                var info = (IRoleTimeInputInfo)input;
                object impedances, connectors;
                input.SetConnectorImpedance(VsaHwConnType.ExtTrigger, 75);
                info.ConnectionTable(out impedances, out connectors);
                // Connectors are numbered 0 to n - 1 in table order, so the index of ExtTrigger in
                // the connector list picks out its impedance.
                Assert.Equal(75, ((double[])impedances)[Array.IndexOf((int[])connectors, (int)VsaHwConnType.ExtTrigger)]);

                input.Preset();
                info.ConnectionTable(out impedances, out connectors);
                Assert.NotEqual(75, ((double[])impedances)[Array.IndexOf((int[])connectors, (int)VsaHwConnType.ExtTrigger)]);

                bool overload;
                // The first sample falls at sin(0) = 0, so it holds only the offset: 1 × 0.01
                // before Autozero and 0 after it, because Preset does not reset the offset.
                Assert.NotEqual(0, Capture((IRoleTimeInputData)input, 1, 1, out overload)[0]);
                input.Autozero();
                Assert.Equal(0, Capture((IRoleTimeInputData)input, 1, 1, out overload)[0]);
            }
        }

        [Xunit.Fact]
        public void MeasuresAndReadsTimeData()
        {
            foreach (IRoleTimeInputSetup input in BothInputs())
            {
                var data = (IRoleTimeInputData)input;
                bool overload;
                double[] samples = Capture(data, 16, 0.5, out overload);
                Assert.Equal(16, samples.Length);
                Assert.Contains(samples, x => x != 0);
                Assert.Equal(16, data.Points);
                Assert.Equal(0.5, data.ScaleFactor);
                Assert.Equal((short)VarEnum.VT_R8, data.DataType);

                object raw = null;
                // The raw read continues from position 16 rather than restarting, and overwrites
                // Points and DataType with its own values.
                data.DataReadRaw(4, ref raw, out overload);
                Assert.Equal(4, ((short[])raw).Length);
                Assert.Equal(4, data.Points);
                Assert.Equal((short)VarEnum.VT_I2, data.DataType);

                double delay, loPhase;
                data.TriggerCorrection(out delay, out loPhase);
                // The delay always includes half a sample, 3.125e-9 s at 160e6 and 5e-9 s at
                // 100e6, so it is positive even with no trigger delay set.
                Assert.True(delay > 0);
                data.MeasStop();
            }
        }

        [Xunit.Fact]
        public void DataReadSetsOverloadOnlyPastFullScale()
        {
            var input = new VsaTimeInputE1438Class();
            bool overload;
            // The loaded sine stays below 1 and the offset is 0.01, so at scale 0.5 samples stay
            // at or below 0.505, under full scale 1. At scale 4 the peak at position 4 is at least
            // 4 × 0.51 = 2.04.
            Capture(input, 16, 0.5, out overload);
            Assert.False(overload);
            Capture(input, 16, 4, out overload);
            Assert.True(overload);
        }

        [Xunit.Fact]
        public void ReportsAnInputsLimits()
        {
            foreach (IRoleTimeInputSetup input in BothInputs())
            {
                var info = (IRoleTimeInputInfo)input;
                double cfMin, cfMax, resolution, sampleRate, validMin, validMax, analog, digital1, digital2;
                short maxDecimation;
                int min, max, zoomMin, zoomMax;
                info.CenterFreqLimits(out cfMin, out cfMax, out resolution);
                info.SamplingParameters(out sampleRate, out maxDecimation);
                Assert.Equal(sampleRate / 2, cfMax);
                // Resolution is rate / 2^32, about 0.023 Hz or 0.037 Hz, and maximum decimation
                // floor(log2(rate / 1e3)) is 16 for the digitizer and 17 for the digital input.
                Assert.True(cfMin < resolution && resolution < cfMax && maxDecimation > 0);

                info.SettleTimes(1, out analog, out digital1);
                info.SettleTimes(2, out analog, out digital2);
                Assert.Equal(2 * digital1, digital2);
                info.CaptureSize(false, sampleRate, out min, out max);
                info.CaptureSize(true, sampleRate / 100, out zoomMin, out zoomMax);
                // Unzoomed at the full rate the capture is 1 to 2^22 points; zoomed to a hundredth
                // of the rate it is 100 to 2^21 points.
                Assert.True(min < zoomMin && zoomMax < max);
                // Latency is the trigger type's numeric value times maxSampleRate / 1e7, so 10
                // samples per step on the digitizer and 16 on the digital input.
                Assert.True(info.get_TrigInfo(VsaTrigType.FreeRun) < info.get_TrigInfo(VsaTrigType.External));
                info.ValidFreqLimits(out validMin, out validMax);
                Assert.True(validMin < validMax && validMax <= cfMax);

                object impedances, connectors;
                info.ConnectionTable(out impedances, out connectors);
                Assert.Equal(((int[])connectors).Length, ((double[])impedances).Length);
            }

            double measMin, measMax;
            new VsaTimeInputE1438Class().MeasFreqLimits(out measMin, out measMax);
            Assert.True(0 < measMin && measMin < measMax);
        }

        [Xunit.Fact]
        public void PicksDigitalModulesToolsAndBuses()
        {
            var input = new VsaTimeInputDigitalClass();
            var modules = (string[])input.GetModNames();
            Assert.Equal(modules, (string[])input.GetModuleNames());
            foreach (string module in modules)
            {
                Assert.NotEmpty((string[])input.GetModBusNames(module));
                Assert.All((string[])input.GetToolNames(module), tool => Assert.Equal(module, input.GetToolModule(tool)));
            }
            Assert.Null(input.GetToolModule("no such tool"));

            string bus = ((string[])input.GetModBusNames(modules[0]))[0];
            input.SetTimeInputInfoDependencies(1e6, 1e6, 0, VsaTrigType.FreeRun, VsaDigitalInputType.Complex, modules[0], bus, null);
            input.set_BusName(1, "renamed");
            string module1, bus1, bus2;
            VsaDigitalInputType type;
            input.GetDefaults(out module1, out bus1, out bus2, out type);
            Assert.Equal(new[] { modules[0], bus, "renamed" }, new[] { module1, bus1, bus2 });
            Assert.Equal(VsaDigitalInputType.Complex, type);
            Assert.Equal(bus, input.get_BusName(0));

            input.set_BusName(0, null);
            Assert.Null(input.get_BusName(0));
        }

        [Xunit.Fact]
        public void SendsCommandsAndHoldsTheHardware()
        {
            foreach (IVisaConfigure input in BothInputs())
            {
                string response;
                input.ConfigHw();
                input.SendMessage("FREQ:CENT 2.5e6");
                input.ReadResponse(out response);
                Assert.Null(response);

                // Headers are upper-cased before lookup, so the lower-case query finds the value
                // stored under FREQ:CENT; the value itself keeps its case.
                input.SendMessage("freq:cent?");
                input.ReadResponse(out response);
                Assert.Equal("2.5e6", response);
                // ReadResponse clears the response, so a second read gives null.
                input.ReadResponse(out response);
                Assert.Null(response);
                input.ReleaseHw();
            }
        }

        [Xunit.Fact]
        public void MakesAZoomedCounterMeasurement()
        {
            var digitizer = new VsaTimeInputE1438Class();
            double span;
            int blocksize;
            // The rate halves from 100e6 while half of it still spans 1e4 Hz, ending at 48828.125
            // Hz. That gives a span of 48828.125 / 2.56 ≈ 19073 Hz and a block of ceil(0.01 ×
            // 48828.125) = 489 points.
            digitizer.MakeZoomedMeas(1e6, 1e4, 0.01, null, out span, out blocksize);
            Assert.InRange(span, 1e4, 2e4);
            Assert.Equal(Math.Ceiling(0.01 * span * 2.56), blocksize);

            object data = null;
            bool overload;
            ((IRoleCounter)digitizer).MeasStart();
            digitizer.SyncWait();
            digitizer.DataRead(4, 1, ref data, out overload);
            Assert.Contains((double[])data, x => x != 0);
        }

        [Xunit.Fact]
        public void SynchronisesTwoDigitizers()
        {
            var master = new VsaTimeInputE1438Class();
            var slave = new VsaTimeInputE1438Class();
            IRoleChannelSync slaveSync = slave;
            master.MasterSync(1, ref slaveSync);
            Assert.Equal(VsaSyncModeType.Master, ((IRoleChannelSync)master).SyncMode);
            Assert.Equal(VsaSyncModeType.Slave, slaveSync.SyncMode);

            double masterDelay, masterPhase, slaveDelay, slavePhase;
            master.MasterCenterFreqSync(7e6, 1, ref slaveSync);
            ((IRoleChannelSync)slave).SyncWait();
            master.TriggerCorrection(out masterDelay, out masterPhase);
            slave.TriggerCorrection(out slaveDelay, out slavePhase);
            Assert.NotEqual(0, slavePhase);
            // Both digitizers have trigger delay 0 and center frequency 7e6, so both phases are 2π
            // × (7e6 × 5e-9 mod 1) ≈ 0.220 rad.
            Assert.Equal(masterPhase, slavePhase);

            bool overload;
            slave.ForceToIdle();
            // While idle, MeasStart leaves measuring false, so SyncWait captures nothing and every
            // sample is 0. After ReleaseIdle the next capture holds the offset and the sine again.
            Assert.All(Capture(slave, 4, 1, out overload), x => Assert.Equal(0, x));
            slave.ReleaseIdle();
            Assert.Contains(Capture(slave, 4, 1, out overload), x => x != 0);
        }

        [Xunit.Fact]
        public void ReportsTheExternalReferenceWhileTheHardwareIsTaken()
        {
            var digitizer = new VsaTimeInputE1438Class();
            double maxFreq, minFreq;
            object table;
            digitizer.ExtFreqLimits(out maxFreq, out minFreq, out table);
            Assert.Equal(((double[])table).Max(), maxFreq);
            Assert.Equal(((double[])table).Min(), minFreq);

            bool locked, signal, ok;
            string status;
            digitizer.ConfigHw();
            digitizer.CheckStatus(out locked, out signal);
            digitizer.StatusString(true, out status, out ok);
            // CheckStatus reports both lock and external signal as whether the hardware is taken,
            // and StatusString passes the lock on as its ok flag.
            Assert.True(locked && signal && ok);
            Assert.Equal("Master reference locked", status);

            digitizer.ReleaseHw();
            digitizer.CheckStatus(out locked, out signal);
            digitizer.StatusString(false, out status, out ok);
            Assert.False(locked || signal || ok);
            Assert.Equal("Slave reference unlocked", status);
        }
    }
}
