/*
 * Plays each of the three exercise types through the player from zero coins, checking what the
 * screen shows, how answers are judged and that a right answer pays COINS_RIGHT_ANSWER once half a
 * second has passed. Game marks the types below the requested one as already used before it builds
 * the scene. Types one and three then confirm the alert and expect the order panel in place of the
 * exercise.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

namespace TorreVik.Tests
{
    public class ExerciseTests
    {
        [Fact]
        public void TypeOneShowsItsOptionsThenTheirFeedbackAndPaysARightAnswer()
        {
            using var g = new Game(1, exerciseType: 1, coins: 0);
            // Keys are the option texts and values say whether each is right; the four labels must
            // hold the same texts in any order, so the test does not depend on how options are
            // placed.
            var options = Ejercicios.opcionesType1.ToDictionary(o => o.Key, o => o.Value);
            var shown = Enumerable.Range(1, 4).Select(i => g.Text("type1.option" + i + ".text")).ToList();
            Assert.Equal(options.Keys.OrderBy(k => k), shown.OrderBy(k => k));
            Assert.Null(g.p.Find("type1.option1.shown"));

            g.p.Tap("finish");
            for (int i = 1; i <= 4; i++)
            {
                // Each label is looked up by its text, so the expected icon follows the option
                // into whichever slot it landed.
                bool right = options[g.Text("type1.option" + i + ".text")];
                Assert.Equal(right ? "right" : "wrong", g.Sprite("type1.option" + i + ".icon"));
                Assert.NotNull(g.p.Find("type1.option" + i + ".shown"));
            }
            Assert.Contains("correcta", g.Text("alert.text"));
            // Payment comes after a delay, so coins are read only after half a second; from a
            // start of zero the label's 5 is the whole payment.
            g.p.Wait(0.5f);
            Assert.Equal(EditorWindowControl.COINS_RIGHT_ANSWER, Wallet.coins);
            Assert.Equal("5", g.Text("wallet.coins"));

            g.p.Tap("alertConfirm");
            Assert.Null(g.p.Find("exercise"));
            Assert.NotNull(g.p.Find("orderPanel"));
        }

        [Fact]
        public void TypeTwoChecksEachBlankAgainstItsWord()
        {
            using var g = new Game(1, exerciseType: 2, coins: 0);
            Assert.Equal(Ejercicios.opcionesType2[0], g.Text("type2.option1"));
            Assert.Equal(Ejercicios.fraseType2, g.Text("type2.sentence"));
            var words = Ejercicios.palabrasType2.ToDictionary(w => w.Key, w => w.Value);
            // Kept so the blanks can be asked directly whether they are right, without finishing
            // the exercise.
            PreguntaType2 blanks = g.k.exercise.preguntaType2;

            g.p.Type("hueco1", words["hueco1"]);
            // The second blank holding the first blank's word, and then its own word in upper
            // case, must both count as wrong: each blank is compared with its own word, and case
            // matters.
            g.p.Type("hueco2", words["hueco1"]);
            Assert.False(blanks.IsCorrect());
            g.p.Type("hueco2", words["hueco2"].ToUpper());
            Assert.False(blanks.IsCorrect());

            g.p.Type("hueco2", words["hueco2"]);
            Assert.True(blanks.IsCorrect());
            g.p.Tap("finish");
            g.p.Wait(0.5f);
            Assert.Equal(EditorWindowControl.COINS_RIGHT_ANSWER, Wallet.coins);
        }

        [Fact]
        public void TypeThreeBuildsWordsFromLettersUntilEveryWordIsFound()
        {
            using var g = new Game(1, exerciseType: 3, coins: 0);
            var words = new List<string>(Ejercicios.correctasType3);
            var letters = Ejercicios.opcionesType3;
            Button check = g.k.exercise.preguntaType3.checkBtn;
            // Taps the button of each character; buttons are numbered from 1 in the order of
            // opcionesType3, and IndexOf finds the first match, so a character at index 0 taps
            // type3.letter1.
            void Spell(string word)
            {
                foreach (char c in word) g.p.Tap("type3.letter" + (letters.IndexOf(c.ToString()) + 1));
            }
            // This type has no finish button; it ends once every word is found.
            Assert.Null(g.p.Find("finish"));

            // Nine taps of the first letter must leave the check off, one more round turns it on,
            // and checking that non-word empties the entry, keeps the count at 0 and turns the
            // check off again.
            Spell(new string(letters[0][0], 9));
            Assert.False(check.interactable);
            Spell(letters[0]);
            Assert.True(check.interactable);
            g.p.Tap("type3.check");
            Assert.Equal("", g.Text("type3.word"));
            Assert.Equal("Encontradas: 0", g.Text("type3.count"));
            Assert.False(check.interactable);

            Spell(words[0]);
            // The extra letter tapped after the first word must leave the entry reading that word.
            Spell(letters[1]);
            Assert.Equal(words[0], g.Text("type3.word"));
            g.p.Tap("type3.check");
            Assert.Equal("Encontradas: 1", g.Text("type3.count"));
            Assert.Contains(words[0], g.Text("type3.found"));
            Assert.Null(g.p.Find("alert"));

            // Finding the second word must raise the alert, and confirming it leads to the order
            // panel with the payment made.
            Spell(words[1]);
            g.p.Tap("type3.check");
            Assert.NotNull(g.p.Find("alert"));
            g.p.Tap("alertConfirm");
            Assert.NotNull(g.p.Find("orderPanel"));
            Assert.Equal(EditorWindowControl.COINS_RIGHT_ANSWER, Wallet.coins);
        }
    }
}
