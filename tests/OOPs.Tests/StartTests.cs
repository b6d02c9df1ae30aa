/*
 * Tests drive the game form through helpers that open it, press keys, run timer handlers by name
 * and read its private fields, then check the resulting state. Each test opens its own form inside
 * a using block, so no state carries between tests.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OOPs.Tests {
    public class StartTests {
        [Fact]
        public void NewGameShowsScoreDigitsAndShipOnTheField() {
            using (Form1 f = Game.Open()) {
                Assert.All(f.score, box => Assert.True(f.ShowsDigit(box, 0)));
                Assert.InRange(f.mainCharacter.posX, 3, 420);
                // The upper bound is 600 minus the ship's height, so the whole ship must fit
                // vertically.
                Assert.InRange(f.mainCharacter.posY, 0, 600 - f.mainCharacter.height);
                Assert.True(f.l3.Visible);
                Assert.False(f.l4.Visible);
                Assert.True(f.p1.Visible);
                Assert.False(f.p2.Visible);
            }
        }

        [Fact]
        public void ArrowKeyStartsTheRoundAndTheFirstWaveFires() {
            using (Form1 f = Game.Open()) {
                Assert.False(f.On("GameTimer"));
                f.Press(Keys.Up);
                Assert.True(f.On("GameTimer"));
                Assert.True(f.On("bkgrTimer"));
                f.Tick("bkgrTimer_Tick");
                Assert.Equal(10, f.bgy);

                f.Tick("GameTimer_Tick");
                List<Enemy> enemies = f.Get<List<Enemy>>("enemies");
                Assert.InRange(enemies.Count, 3, 4);
                // Fire intervals are at most 40 ticks.
                f.Tick("enemyTimer", 40);
                Assert.NotEmpty(f.Get<List<Bullet>>("CollisionBullets"));
            }
        }

        [Fact]
        public void RepaintsDoNotPileUpMemory() {
            using (Form1 f = Game.Open()) {
                // Warm-up repaints run before the baseline, so first-paint allocations are not
                // counted.
                for (int i = 0; i < 20; i++)
                    f.Refresh();
                long before = Process.GetCurrentProcess().WorkingSet64;
                for (int i = 0; i < 60; i++)
                    f.Refresh();
                // Each paint draws on an 800x1100 layer of about 3.5 MB.
                Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 60L * 3500000 / 4);
            }
        }

        [Fact]
        public void ZKeyCallsTheSpawnRoutineOnce() {
            using (Form1 f = Game.Open()) {
                f.Press(Keys.Z);
                // No arrow key is pressed first, so exactly three enemies come from this single Z
                // press.
                Assert.Equal(3, f.Get<List<Enemy>>("enemies").Count);
            }
        }
    }
}
