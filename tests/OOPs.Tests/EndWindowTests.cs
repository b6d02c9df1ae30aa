/*
 * Checks the two endings, losing the last life and beating the third round's boss. Each must stop
 * the four game timers and open a window whose text holds the score, and closing that window must
 * dispose Form1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OOPs.Tests {
    public class EndWindowTests {
        static void StopsTheGame(Form1 f) {
            Assert.False(f.On("CollisionDetect"));
            Assert.False(f.On("bkgrTimer"));
            Assert.False(f.On("MoveTimer"));
            Assert.False(f.On("GameTimer"));
        }

        [Fact]
        public void LosingTheLastLifeOpensTheGameOverWindowWithTheScore() {
            using (Form1 f = Game.Open()) {
                // An arrow key switches MoveTimer on, so StopsTheGame can see the ending switch it
                // off.
                f.Press(Keys.Up);
                f.mainCharacter.getScore(42);
                f.mainCharacter.Life = 1;
                // A zero-speed enemy bullet on the ship's corner costs the last life at the next
                // collision tick.
                new Bullet(f.Get<List<Bullet>>("CollisionBullets"), f.mainCharacter.posX, f.mainCharacter.posY, 0, 0, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");

                Assert.Equal(0, f.mainCharacter.Life);
                StopsTheGame(f);
                Form2 window = Assert.Single(Application.OpenForms.OfType<Form2>());
                Assert.Contains("42", window.Controls[0].Text);
                window.Close();
                // Closing the end window closes Form1, and closing a shown form disposes it.
                Assert.True(f.IsDisposed);
            }
        }

        [Fact]
        public void BeatingTheThirdBossOpensTheVictoryWindowWithTheScore() {
            using (Form1 f = Game.Open()) {
                f.round = 3;
                // Starting in round 3 with a spawn time of 1 brings the last boss on the first
                // GameTimer tick.
                f.bossSpawnTime = 1;
                f.Press(Keys.Up);
                f.Tick("GameTimer_Tick");
                f.mainCharacter.getScore(7);
                f.Get<List<Boss>>("Boss")[0].Hp = -1;
                f.Tick("CollisionDetect_Tick");

                Assert.Equal(4, f.round);
                StopsTheGame(f);
                Form3 window = Assert.Single(Application.OpenForms.OfType<Form3>());
                Assert.Contains("7", window.Controls[0].Text);
                window.Close();
                Assert.True(f.IsDisposed);
            }
        }
    }
}
