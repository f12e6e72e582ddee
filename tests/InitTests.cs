/*
 * Tests ClassInit on its own, with no window: entries added in memory are read, changed, deleted
 * and saved to a string, in the flat style and the XML style.
 */
using NUnit.Framework;

namespace Calculator.Tests
{
    /// <summary>
    /// The settings and data files' reader and writer, in its flat and its XML style.
    /// </summary>
    public class InitTests
    {
        [Test]
        public void FlatEntryIsNotTakenForTheTailOfALongerName()
        {
            // "Name" is the tail of "LanguageName", so getting, setting and deleting Name must
            // touch only the Name entry, and the saved text keeps LanguageName alone as a
            // key="value" line ending in CRLF.
            ClassInit tInit = new ClassInit(false, "utf-8");
            tInit.EntryAddString("LanguageName", "German");
            tInit.EntryAddString("Name", "x");

            Assert.That(tInit.EntryGetString("Name", ""), Is.EqualTo("x"));
            Assert.That(tInit.EntrySetString("Name", "y", false), Is.True);
            Assert.That(tInit.EntryDeleteString("Name"), Is.True);
            Assert.That(tInit.SaveToString(), Is.EqualTo("LanguageName=\"German\"\r\n"));
        }

        [TestCase(false)]
        [TestCase(true)]
        public void SubEntryValueIsReadWhole(bool bXMLStyle)
        {
            // Writes Red inside a Colors sub-entry and reads it back through SubEntryGetString in
            // both styles; the value has to come back whole as "255".
            ClassInit tInit = new ClassInit(bXMLStyle, "utf-8");
            tInit.SubEntryBegin("Colors");
            tInit.EntryAddString("Red", "255");
            tInit.SubEntryEnd("Colors");

            Assert.That(tInit.SubEntryGetString("Colors", "Red"), Is.EqualTo("255"));
        }
    }
}
