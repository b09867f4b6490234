/*
 * Tests the RAT1 settings pages and models against the in-memory DeviceSettingsAccess. Start seeds
 * the LED and poll-rate reports, builds a Controller for a PID and reads every page. Each test
 * then changes a page's Value and runs its Apply or Reset commands. It checks the bytes in
 * Reports, which holds what was written, and in Saved, which holds the copy taken by
 * SaveCurrentHardware. The LED page reads and writes under PID 42790 and leaves the device alone
 * under PID 1. The DPI tests build their models directly on PAW3204 sensors.
 */
using System.Collections.Generic;
using System.Linq;
using RAT1;
using RAT1.Models;
using RAT1.Models.Settings;
using RAT1.ViewModels.Settings;
using Saitek.Branding.Mainstream.Models.Device;
using Saitek.Branding.Mainstream.Services.Settings;
using Saitek.Devices.Sensors.PAW3204;
using Xunit;
using static Saitek.Devices.Sensors.PollRate;

namespace Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test starts with its
        /// own empty device.
        /// </summary>
        private readonly DeviceSettingsAccess m_device = new DeviceSettingsAccess();

        private Controller Start(ushort pid)
        {
            // The LED report 0xFE is seeded with 0, which reads as off. The poll-rate report 0x16
            // is seeded with 0xF4 0x01, which is 0x01F4 = 500 with the low byte first. Both seeds
            // differ from the factory defaults checked later (on, and 1000 Hz).
            m_device.Reports[0xFE] = new byte[] { 0 };
            m_device.Reports[0x16] = new byte[] { 0xF4, 0x01 };
            Controller controller = new Controller(m_device, pid, Controller.DeviceColour.WhiteRed);
            controller.Pages.ForEach(page => page.GetLatestValues());
            return controller;
        }

        [Fact]
        public void LedPage_ReadsUndoesAndApplies_WithCommandsEnabledOnlyWhileTheValueDiffers()
        {
            // Pages[0] is the LED page. It reads the seeded 0 as off, so Apply starts disabled
            // because the value matches what was read.
            LedViewModel led = (LedViewModel)Start(42790).Pages[0];
            Assert.False(led.Value);
            Assert.False(led.Apply.CanExecute(null));

            led.Value = true;
            Assert.True(led.Apply.CanExecute(null) && led.Reset.CanExecute(null));
            // Reset takes the value back to the one last read, after which Reset has nothing left
            // to undo and is disabled.
            led.Reset.Execute(null);
            Assert.False(led.Value);
            Assert.False(led.Reset.CanExecute(null));

            led.Value = true;
            led.Apply.Execute(null);
            Assert.Equal(new byte[] { 1 }, m_device.Reports[0xFE]);
            // Saved only changes in SaveCurrentHardware, so this shows that Apply both writes the
            // report and saves.
            Assert.Equal(new byte[] { 1 }, m_device.Saved[0xFE]);
            Assert.False(led.Apply.CanExecute(null));
        }

        [Fact]
        public void LedPage_WithAnotherPid_ReadsAndWritesNothing()
        {
            // Under PID 1 the page reads nothing. Its value stays true although the seeded report
            // is 0, and neither Apply nor ResetToFactoryDefaults changes Reports or Saved.
            LedViewModel led = (LedViewModel)Start(1).Pages[0];
            Assert.True(led.Value);

            led.Apply.Execute(null);
            led.ResetToFactoryDefaults();
            Assert.Equal(new byte[] { 0 }, m_device.Reports[0xFE]);
            Assert.Empty(m_device.Saved);
        }

        [Fact]
        public void LedModel_ReadsAnyNonzeroByteAsOn_AndRaisesValueChangedOnlyOnARealChange()
        {
            LedModel model = new LedModel();
            int changes = 0;
            model.ValueChanged += (sender, e) => changes++;

            // Byte 2 raises no event, so a new model is already on and any nonzero byte reads as
            // on. The first 0 turns it off, which is one event; the repeated 0 changes nothing.
            model.Deserialize(new byte[] { 2 });
            Assert.Equal(0, changes);
            model.Deserialize(new byte[] { 0 });
            model.Deserialize(new byte[] { 0 });
            Assert.False(model.Value);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void PollRatePage_OffersEveryRateInRisingOrder_AndAppliesTheTwoByteReport()
        {
            PollRateViewModel pollRate = (PollRateViewModel)Start(42790).Pages[1];
            // The four rates are listed from 125 up. The seeded report reads as 500.
            Assert.Equal(new List<Hz> { Hz._125, Hz._250, Hz._500, Hz._1000 }, pollRate.AvailableValues);
            Assert.Equal(Hz._500, pollRate.Value);

            pollRate.Value = Hz._125;
            pollRate.Apply.Execute(null);
            // 125 fits in the low byte, so the report is 125 followed by 125 >> 8 = 0.
            Assert.Equal(new byte[] { 125, 0 }, m_device.Saved[0x16]);
            Assert.False(pollRate.Apply.CanExecute(null));
        }

        [Fact]
        public void ResetCommand_WritesEveryFactoryDefaultAndSaves()
        {
            // ResetCommand writes both pages' factory defaults and then saves: LED 1, and poll
            // rate 0x03E8 = 1000 Hz with the low byte first.
            Start(42790).SettingsViewModel.ResetCommand.Execute(null);

            Assert.Equal(new byte[] { 1 }, m_device.Saved[0xFE]);
            Assert.Equal(new byte[] { 0xE8, 0x03 }, m_device.Saved[0x16]);
        }

        [Fact]
        public void DpiModels_ReadAndWriteTheStages_AndFactoryDefaultRestoresTheStagesTheyStartedWith()
        {
            // The two models get equal but separate sensors, so a change made through one model
            // cannot show up in the other.
            Sensor first = new Sensor(), second = new Sensor();
            foreach (Sensor sensor in new[] { first, second })
            {
                sensor.DpiValues.Add(new DpiValue { Dpi = 800 });
                sensor.DpiValues.Add(new DpiValue { Dpi = 1600 });
            }

            foreach (IHidSetting model in new IHidSetting[] { new DpiModel(first), new DpiPAW3204Model(second) })
            {
                m_device.Write(model);
                // Each stage takes two bytes, low byte first: 800 = 0x0320 and 1600 = 0x0640, all
                // under feature 0x12.
                Assert.Equal(new byte[] { 0x20, 0x03, 0x40, 0x06 }, m_device.Reports[0x12]);

                // Reading replaces the stages with 400 = 0x0190 and 1200 = 0x04B0, which Serialize
                // then gives back unchanged.
                m_device.Reports[0x12] = new byte[] { 0x90, 0x01, 0xB0, 0x04 };
                m_device.Read(model);
                Assert.Equal(new byte[] { 0x90, 0x01, 0xB0, 0x04 }, model.Serialize());

                // FactoryDefault restores 800 and 1600, the stages the model held when it was
                // built, not the ones read since.
                model.FactoryDefault();
                Assert.Equal(new byte[] { 0x20, 0x03, 0x40, 0x06 }, model.Serialize());
            }
        }

        [Fact]
        public void SupportModel_GivesEachSupportLink()
        {
            SupportModel support = new SupportModel();
            string[] links = new[] { support.ProgrammingManualSupportUrl, support.QsgSupportUrl, support.SoftwareSupportUrl, support.ProfilesSupportUrl,
                support.KnowledgebaseSupportUrl, support.TicketSupportUrl, support.ContactSupportUrl }.Select(link => link.AbsolutePath).ToArray();

            // Each link's path is a shared downloads prefix followed by the page's short name, in
            // the same order as the properties above.
            Assert.Equal(new[] { "progmanual", "qsg", "software", "profiles", "knowledgebase", "ticket", "contact" }
                .Select(page => "/downloads/full/rat-1/" + page), links);
        }
    }
}
