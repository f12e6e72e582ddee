/*
 * Tests calculations typed into the number display: each test starts the main window, feeds
 * characters to its KeyPress handler through Type and compares the display or the bill sheet. "\r"
 * ends a calculation and "\x1b" (Esc) clears before the next one. Options and digit-system radio
 * buttons are set by reflection, and one test restarts the window to check saved state.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Calculator.Tests
{
    /// <summary>
    /// Calculations typed into the main window's number display.
    /// </summary>
    public class KeyboardTests : CalculatorFixture
    {
        [Test]
        public void TypedSumShowsResultAndLogsEachStep()
        {
            Start();
            Type("2+3\r");

            Assert.That(Display, Is.EqualTo("5"));
            // The bill sheet logs the first number, then one line for the operator with its
            // number, then the result line.
            Assert.That(BillSheet, Is.SupersetOf(new[] { "2", "+ 3", "= 5" }));
        }

        [Test]
        public void DivisionTestsTheDivisor()
        {
            Start();
            Type("0/5\r");
            Assert.That(Display, Is.EqualTo("0"));

            // A zero dividend is fine, and only a zero divisor gives the message.
            Type("\x1b" + "5/0\r");
            Assert.That(Display, Is.EqualTo("Division by zero."));
        }

        [Test]
        public void NewNumberAfterResultTakesDecimalSeparator()
        {
            Start();
            // The comma is the decimal key, so 1 + 2,5 = 3,5; after that result, a new 3 starts a
            // fresh number that still takes a comma, and 3,5 + 1 = 4,5.
            Type("1+2,5\r");
            Assert.That(Display, Is.EqualTo("3,5"));

            Type("3,5+1\r");
            Assert.That(Display, Is.EqualTo("4,5"));
        }

        [Test]
        public void DigitAfterMemoryKeysStartsNewNumber()
        {
            Start();
            Type("2+3\r");
            // MS stores 5, and the next digit replaces the display instead of extending it; later,
            // M+ adds 7, so the memory holds 5 + 7 = 12.
            Click("BtnMS_Click");
            Type("4");
            Assert.That(Display, Is.EqualTo("4"));
            Assert.That(Field<double>(Calculator, "m_dMemory"), Is.EqualTo(5));

            Type("\x1b" + "7");
            Click("BtnMPlus_Click");
            Type("3");
            Assert.That(Display, Is.EqualTo("3"));
            Assert.That(Field<double>(Calculator, "m_dMemory"), Is.EqualTo(12));
        }

        [Test]
        public void CustomRadixFourConvertsAndCalculates()
        {
            Start();
            // In base 4, decimal 13 = 3 × 4 + 1, which shows as "31"; then 3 + 1 = 4, which shows
            // as "10".
            Options.m_iCustBase = 4;
            Type("13");
            Field<RadioButton>(Calculator, "RdbCUST").Checked = true;
            Assert.That(Display, Is.EqualTo("31"));

            Type("\x1b" + "3+1\r");
            Assert.That(Display, Is.EqualTo("10"));
        }

        [Test]
        public void PendingOperationIsFinishedBeforeTheNext()
        {
            Start();
            Type("2+3*4\r");

            // 2 + 3 is finished when * arrives, so the result is 5 × 4 = 20 rather than 14.
            Assert.That(Display, Is.EqualTo("20"));
        }

        [Test]
        public void DigitSystemsConvertTheShownNumber()
        {
            Start();
            // 255 shows as FF in hex and as eight ones in binary, then comes back as 255.
            Type("255");
            Field<RadioButton>(Calculator, "RdbHEX").Checked = true;
            Assert.That(Display, Is.EqualTo("FF"));
            Field<RadioButton>(Calculator, "RdbBIN").Checked = true;
            Assert.That(Display, Is.EqualTo("11111111"));
            Field<RadioButton>(Calculator, "RdbDEC").Checked = true;
            Assert.That(Display, Is.EqualTo("255"));
        }

        [Test]
        public void StoredStateComesBackInItsDigitSystem()
        {
            Start();
            // Stored state is switched on before the restart closes the window, so the new window
            // shows the number again in hex.
            Options.m_bStoreState = true;
            Type("255");
            Field<RadioButton>(Calculator, "RdbHEX").Checked = true;

            Start();
            Assert.That(Display, Is.EqualTo("FF"));
        }

        [Test]
        public void FunctionsOutsideTheirRangeShowMessages()
        {
            Start();
            // Each input outside its function's range replaces the display with a message.
            Type("\x1b" + "g");
            Assert.That(Display, Is.EqualTo("Not defined."));
            Type("171f");
            Assert.That(Display, Is.EqualTo("Invalid input."));
            Type("101h2\r");
            Assert.That(Display, Is.EqualTo("Result is too big."));
        }
    }
}
