using System;
using TorreDor;

namespace TorreDor.Example
{
    public static class Program
    {
        public static void Main()
        {
            // The host's part: with the real instrument, COM's registry finds the server.
            TorreDor.Stubs.Registry.Register();

            var digital = new VsaTimeInputDigitalClass();
            var digitizer = new VsaTimeInputE1438Class();
            object impedances, connectors, data = null;
            bool overload;

            // Set up both inputs.
            foreach (IRoleTimeInputSetup input in new IRoleTimeInputSetup[] { digital, digitizer })
            {
                input.Preset();
                input.Autozero();
                // With Autozero's zero offset, a 75 ohm input loads the 50 ohm test source to 75 /
                // (75 + 50) = 0.6 of the sine, which the reads below show.
                input.SetConnectorImpedance(VsaHwConnType.Input, 75);
                ((IRoleTimeInputInfo)input).ConnectionTable(out impedances, out connectors);
                Console.WriteLine("{0}: connectors {1} with impedances {2} ohm", input.GetType().Name,
                    string.Join(", ", (int[])connectors), string.Join(", ", (double[])impedances));
            }

            // Measure and read time data.
            digitizer.MeasInit();
            digitizer.MeasStart();
            digitizer.SyncWait();
            // Eight points from position 0 at scale 0.9: 0.9 × 0.6 × sin(2π·i/16) gives 0.000
            // 0.207 0.382 0.499 0.540 0.499 0.382 0.207, all under full scale 1, so overload is
            // false.
            digitizer.DataRead(8, 0.9, ref data, out overload);
            var read = (IRoleTimeInputData)digitizer;
            Console.WriteLine("Read {0} points, scale factor {1}, data type {2}, overload {3}: {4}", read.Points, read.ScaleFactor,
                read.DataType, overload, string.Join(" ", Array.ConvertAll((double[])data, x => x.ToString("F3"))));
            // The raw read carries on at position 8, the falling half of the period, scaled by
            // 32767: 0 -7524 -13902 -18164.
            digitizer.DataReadRaw(4, ref data, out overload);
            Console.WriteLine("Raw: {0}, data type {1}", string.Join(" ", (short[])data), read.DataType);
            double delay, loPhase;
            // Nothing has set this digitizer's trigger delay or center frequency yet, so the delay
            // is half a sample, 0.5 / 100e6 = 5e-9 s, and the LO phase is 0.
            digitizer.TriggerCorrection(out delay, out loPhase);
            digitizer.MeasStop();
            Console.WriteLine("Trigger correction: delay {0} s, LO phase {1} rad", delay, loPhase);

            // An input's limits.
            double cfMin, cfMax, resolution, sampleRate, analog, digitalSettle, validMin, validMax, measMin, measMax;
            short maxDecimation;
            int minSize, maxSize;
            // For the 100 MHz digitizer these give center frequencies 0 to 50e6 Hz in steps of
            // 100e6 / 2^32 ≈ 0.0233 Hz and decimation up to floor(log2(1e5)) = 16. Settle times
            // are 3.2e-7 s and 64 × 2^3 / 100e6 = 5.12e-6 s, and a zoomed capture spans ceil(100e6
            // / 1e6) = 100 to 2^21 points.
            digitizer.CenterFreqLimits(out cfMin, out cfMax, out resolution);
            digitizer.SamplingParameters(out sampleRate, out maxDecimation);
            digitizer.SettleTimes(3, out analog, out digitalSettle);
            digitizer.CaptureSize(true, 1e6, out minSize, out maxSize);
            digitizer.ValidFreqLimits(out validMin, out validMax);
            digitizer.MeasFreqLimits(out measMin, out measMax);
            Console.WriteLine("Center frequency {0} to {1} Hz in steps of {2} Hz; sample rate {3} Hz, decimation up to 2^{4}",
                cfMin, cfMax, resolution, sampleRate, maxDecimation);
            Console.WriteLine("Settle times at filter level 3: analog {0} s, digital {1} s; zoomed capture of 1 MHz: {2} to {3} points",
                analog, digitalSettle, minSize, maxSize);
            Console.WriteLine("External trigger latency {0} samples; valid frequencies {1} to {2} Hz; measurable {3} to {4} Hz",
                digitizer.get_TrigInfo(VsaTrigType.External), validMin, validMax, measMin, measMax);

            // Digital modules, tools and buses.
            foreach (string module in (string[])digital.GetModuleNames())
            {
                Console.WriteLine("Module {0}: buses {1}; tools {2}", module, string.Join(", ", (string[])digital.GetModBusNames(module)),
                    string.Join(", ", (string[])digital.GetToolNames(module)));
            }
            Console.WriteLine("Tool Demodulator is on module {0}", digital.GetToolModule("Demodulator"));
            digital.SetTimeInputInfoDependencies(10e6, 20e6, 0, VsaTrigType.Channel, VsaDigitalInputType.Complex, "Receiver", "IF_I", "IF_Q");
            // Renames only the Q bus stored by the call above, so GetDefaults reports IF_I and
            // BB_Q.
            digital.set_BusName(1, "BB_Q");
            string moduleName, iBus, qBus;
            VsaDigitalInputType inputType;
            digital.GetDefaults(out moduleName, out iBus, out qBus, out inputType);
            Console.WriteLine("Input from {0}, I bus {1}, Q bus {2} (renamed), {3}", moduleName, iBus, digital.get_BusName(1), inputType);

            // Instrument commands, holding the hardware.
            string response;
            digital.ConfigHw();
            digital.SendMessage("SOUR:FREQ 12.5e6");
            // A command leaves no response, so this prints null; the query below gives back the
            // stored 12.5e6.
            digital.ReadResponse(out response);
            Console.WriteLine("After a command the response is {0}", response ?? "null");
            digital.SendMessage("SOUR:FREQ?");
            digital.ReadResponse(out response);
            Console.WriteLine("SOUR:FREQ? answers {0}", response);
            digital.ReleaseHw();

            // A zoomed counter measurement.
            double span;
            int blocksize;
            // The sample rate halves from 100e6 while half of it still spans 25e3 Hz, stopping at
            // 97656.25 Hz. The span set up is then 97656.25 / 2.56 ≈ 38147 Hz, and the block is
            // ceil(0.002 × 97656.25) = 196 points.
            digitizer.MakeZoomedMeas(70e6, 25e3, 0.002, null, out span, out blocksize);
            ((IRoleCounter)digitizer).MeasStart();
            Console.WriteLine("Zoomed measurement: span {0} Hz asked, {1} Hz set up, block of {2} points", 25e3, span, blocksize);

            // Two digitizers synchronised.
            var slave = new VsaTimeInputE1438Class();
            IRoleChannelSync slaveSync = slave;
            digitizer.PrepareFilterSync();
            // Makes this digitizer master and the other slave and gives both 21.4 MHz. The other's
            // LO phase below is then 2π × (21.4e6 × 5e-9 mod 1) ≈ 0.672 rad.
            digitizer.MasterCenterFreqSync(21.4e6, 1, ref slaveSync);
            slaveSync.SyncWait();
            double slaveDelay, slavePhase;
            slave.TriggerCorrection(out slaveDelay, out slavePhase);
            Console.WriteLine("Sync: this digitizer {0}, the other {1}; the other's LO phase at 21.4 MHz {2} rad",
                ((IRoleChannelSync)digitizer).SyncMode, slaveSync.SyncMode, slavePhase);

            // External reference status before, during and after ConfigHw/ReleaseHw.
            double maxFreq, minFreq;
            object table;
            digitizer.ExtFreqLimits(out maxFreq, out minFreq, out table);
            Console.WriteLine("External reference: {0} Hz down to {1} Hz ({2})", maxFreq, minFreq, string.Join(", ", (double[])table));
            string status;
            bool ok;
            // The digital input's ConfigHw above belongs to that object alone; the digitizer has
            // not taken its hardware yet, so the three lines read unlocked, locked and unlocked.
            digitizer.StatusString(true, out status, out ok);
            Console.WriteLine("Before ConfigHw: {0}", status);
            digitizer.ConfigHw();
            digitizer.StatusString(true, out status, out ok);
            Console.WriteLine("During: {0}", status);
            digitizer.ReleaseHw();
            digitizer.StatusString(true, out status, out ok);
            Console.WriteLine("After ReleaseHw: {0}", status);
        }
    }
}
