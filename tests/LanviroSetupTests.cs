/*
 * Tests for LanviroSetup that check three things: where GetExeDir finds the program folder, the
 * file paths built from ExeDir, and how the gradientDirection setting maps to a
 * LinearGradientMode. The registry test writes real keys and deletes them afterwards.
 */
using System;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using Xunit;

namespace Lanviro
{
    /// <summary>
    /// One class, so that the tests that share Mono's registry and the static fields never run in parallel.
    /// </summary>
    public class LanviroSetupTests
    {
        [Fact]
        public void GetExeDirFallsThroughCurrentUserThenLocalMachineThenCurrentDirectory()
        {
            // The finally block deletes the keys even when an assertion fails, so later runs start
            // with no key in either hive.
            try
            {
                // With no key in either hive, GetExeDir returns the current directory.
                Assert.Equal(Environment.CurrentDirectory, LanviroSetup.GetExeDir());

                // A key with no default value falls through as a missing key does.
                RegistryKey machineKey = Registry.LocalMachine.CreateSubKey(LanviroSetup.regKey);
                Assert.Equal(Environment.CurrentDirectory, LanviroSetup.GetExeDir());

                machineKey.SetValue("", "/opt/machine");
                RegistryKey userKey = Registry.CurrentUser.CreateSubKey(LanviroSetup.regKey);
                Assert.Equal("/opt/machine", LanviroSetup.GetExeDir());

                // A default value that is an int rather than a string is skipped, so the machine
                // value still wins.
                userKey.SetValue("", 7);
                Assert.Equal("/opt/machine", LanviroSetup.GetExeDir());

                userKey.SetValue("", "/opt/user");
                Assert.Equal("/opt/user", LanviroSetup.GetExeDir());
            }
            finally
            {
                foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
                {
                    // CreateSubKey also wrote the parent key, which the test removes too.
                    hive.DeleteSubKey(LanviroSetup.regKey, false);
                    hive.DeleteSubKey("Software\\Lanviro", false);
                }
            }
        }

        [Fact]
        public void PathsAreBuiltFromExeDir()
        {
            Assert.NotNull(LanviroSetup.ExeDir);
            // The paths use a literal backslash as the separator on every platform, as these
            // expected strings show.
            Assert.Equal(LanviroSetup.ExeDir + "\\setup.cnf", LanviroSetup.SetupFileName);
            Assert.Equal(LanviroSetup.ExeDir + "\\flash\\defaultPlayList.xml", LanviroSetup.FlashCurPlayListFile);
        }

        [Theory]
        [InlineData("Horizontal", LinearGradientMode.Horizontal)]
        [InlineData("Vertical", LinearGradientMode.Vertical)]
        [InlineData("ForwardDiagnal", LinearGradientMode.ForwardDiagonal)]
        [InlineData("BackDiagnal", LinearGradientMode.BackwardDiagonal)]
        [InlineData("vertical", LinearGradientMode.BackwardDiagonal)]
        public void GetGradientDirectionMapsTheSetting(String direction, LinearGradientMode expected)
        {
            // The setting is a static field shared by all cases. The lower-case "vertical" case
            // does not match "Vertical" and yields BackwardDiagonal, so the matching is case
            // sensitive.
            LanviroSetup.gradientDirection = direction;
            Assert.Equal(expected, LanviroSetup.getGradientDirection());
        }
    }
}
