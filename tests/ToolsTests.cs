/*
 * Tests how FileFilter builds a dialog filter string and how SlicedProgression passes values and
 * calls on to an inner progress bar. A fake bar records what it receives.
 */
using System;
using Tools;
using Xunit;

namespace SOLROBEX.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void FileFilterListsEntriesWithCompatibleFirstAndAllFilesLast()
        {
            FileFilter norme = new FileFilter();
            norme.Add("Fichier DSN", "dsn");
            FileFilter filter = new FileFilter();
            // The same norme filter is added twice but listed once, so a repeated entry is
            // dropped.
            filter.Add(norme);
            filter.Add("Base de travail", "xdsn");
            filter.Add(norme);
            Assert.Equal("Fichier DSN (*.dsn)|*.dsn|Base de travail (*.xdsn)|*.xdsn", filter.Filter);
            // EveryCompatible puts a combined entry of all patterns first, and EveryFile adds the
            // all-files entry last.
            filter.EveryCompatible = true;
            filter.EveryFile = true;
            Assert.Equal("Tous les fichiers compatibles (*.dsn;*.xdsn)|*.dsn;*.xdsn|Fichier DSN (*.dsn)|*.dsn|"
                + "Base de travail (*.xdsn)|*.xdsn|Tous les fichiers (*.*)|*.*", filter.Filter);
        }

        /// <summary>
        /// RefreshProgression treats an empty message and a value of -1 as no change, and Dispose
        /// only records the call.
        /// </summary>
        private class Bar : IProgression, IDisposable
        {
            public int CurrentValue { get; set; }
            public int MaxValue { get; set; }
            public string StatusMessage { get; set; }
            public bool Disposed;
            public void Reset() { CurrentValue = 0; }
            public void RefreshProgression(string message, int value)
            {
                if (!string.IsNullOrEmpty(message)) StatusMessage = message;
                if (value != -1) CurrentValue = value;
            }
            public void Dispose() { Disposed = true; }
        }

        [Fact]
        public void SlicedProgressionMapsEachSliceOntoTheInnerRange()
        {
            // An 800 bar with 8 slices. Before any Reset, a value of 50 passes through unchanged.
            Bar bar = new Bar { MaxValue = 800 };
            SlicedProgression sliced = new SlicedProgression(bar, 8);
            sliced.RefreshProgression("lecture", 50);
            Assert.Equal(50, bar.CurrentValue);
            Assert.Equal("lecture", bar.StatusMessage);
            sliced.Reset();
            sliced.Reset();
            // After two Resets, 100 shows as 200 on the bar, and a later -1 leaves it there.
            sliced.CurrentValue = 100;
            Assert.Equal(200, bar.CurrentValue);
            sliced.RefreshProgression("suite", -1);
            Assert.Equal(200, bar.CurrentValue);
            for (int i = 0; i < 10; i++)
                sliced.Reset();
            // After ten more Resets, 100 reaches 800, the end of the range.
            sliced.CurrentValue = 100;
            Assert.Equal(800, bar.CurrentValue);
            // Disposing the sliced progression disposes the inner bar.
            sliced.Dispose();
            Assert.True(bar.Disposed);
        }
    }
}
