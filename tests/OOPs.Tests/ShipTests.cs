/*
 * Plays the ship's side of the game through Form1's private handlers. The tests cover arrow-key
 * movement within the field limits, shooting by power level, hits and drops, the pickup types and
 * their caps, losing lives under invincibility, and the four one-charge skills Q, W, E and R with
 * their recharge. Each test opens its own shown Form1 and disposes it at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OOPs.Tests {
    public class ShipTests {
        [Fact]
        public void ArrowKeysMoveTheShipUpToTheFieldLimits() {
            using (Form1 f = Game.Open()) {
                double startX = f.mainCharacter.posX;
                f.Press(Keys.Left);
                f.Tick("MoveTimer_Tick");
                // The ship starts with speed 3, as the Q test shows, so one tick moves it 3 px
                // left.
                Assert.Equal(startX - f.speed, f.mainCharacter.posX);
                f.Tick("MoveTimer_Tick", 200);
                // After 200 ticks the left limit holds the ship between 3 − speed and 3, which is
                // 0 to 3 px at speed 3.
                Assert.InRange(f.mainCharacter.posX, 3 - f.speed, 3);
                Assert.Equal(f.mainCharacter.posX + f.mainCharacter.width / 2, f.mainCharacter.middleX);

                f.Release(Keys.Left);
                Assert.False(f.On("MoveTimer"));
                f.Press(Keys.Down);
                f.Tick("MoveTimer_Tick", 200);
                // The bottom limit is 600 minus the ship's 40 px height, so at speed 3 its Y ends
                // between 560 and 563.
                Assert.InRange(f.mainCharacter.posY, 600 - f.mainCharacter.height, 600 - f.mainCharacter.height + f.speed);
            }
        }

        [Fact]
        public void HoldingAShootsPowerBulletsUpwards() {
            using (Form1 f = Game.Open()) {
                List<Bullet> bullets = f.Get<List<Bullet>>("bullets");
                f.Press(Keys.A);
                Assert.True(f.On("ShootTimer"));
                f.Tick("ShootTimerTick");
                Bullet shot = Assert.Single(bullets);
                Assert.True(shot.posY < f.mainCharacter.posY);
                double y = shot.posY;
                f.Tick("BulletTimer_Tick");
                // A player bullet moves 10 px up per BulletTimer tick.
                Assert.Equal(y - 10, shot.posY, 6);

                f.mainCharacter.power = 3;
                f.Tick("ShootTimerTick");
                // Power 3 fires three bullets at once, so the list grows from 1 to 4. Shoot places
                // them at middleX − 18, − 8 and + 2, which is 10 px apart.
                Assert.Equal(4, bullets.Count);
                Assert.Equal(new[] { 10.0, 10.0 }, new[] { bullets[2].posX - bullets[1].posX, bullets[3].posX - bullets[2].posX });
                f.Release(Keys.A);
                Assert.False(f.On("ShootTimer"));
            }
        }

        [Fact]
        public void HittingEnemiesScoresAndKilledEnemiesLeaveTheirDrop() {
            using (Form1 f = Game.Open()) {
                List<Enemy> enemies = f.Get<List<Enemy>>("enemies");
                List<Bullet> bullets = f.Get<List<Bullet>>("bullets");
                List<Drop> drops = f.Get<List<Drop>>("drops");
                Enemy tough = new Enemy(enemies, 100, 100, 40, 40, 0, 0, 2);
                Enemy weak = new Enemy(enemies, 300, 100, 40, 40, 0, 0, 1);
                Enemy noDrop = new Enemy(enemies, 100, 300, 40, 40, 0, 0, 1);
                // The weak enemy leaves a type-1 drop, while drop type 7 on noDrop must leave
                // nothing.
                weak.drop_type = 1;
                noDrop.drop_type = 7;
                new Bullet(bullets, 110, 110, 0, 0, 1, 0, 0);
                new Bullet(bullets, 310, 110, 0, 0, 1, 0, 0);
                new Bullet(bullets, 110, 310, 0, 0, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");

                // Each hit costs an enemy one Hp: tough goes from 2 to 1 and stays, and the other
                // two die.
                Assert.Equal(new[] { tough }, enemies);
                Assert.Equal(1, tough.enemy_hp);
                Assert.Equal(1, Assert.Single(drops).drop_type);
                // Three hits score 3, which scoreUpdate shows as 3 in the ones box and 0 in the
                // tens box.
                Assert.Equal(3, f.mainCharacter.score);
                Assert.True(f.ShowsDigit(f.score[0], 3));
                Assert.True(f.ShowsDigit(f.score[1], 0));
            }
        }

        static void PickUp(Form1 f, int type) {
            // A drop placed at the ship's own position overlaps it, so the next collision tick
            // picks it up and removes it.
            new Drop(f.Get<List<Drop>>("drops"), f.mainCharacter.posX, f.mainCharacter.posY, 50, 50, 5, type);
            f.Tick("CollisionDetect_Tick");
            Assert.Empty(f.Get<List<Drop>>("drops"));
        }

        [Fact]
        public void EachPickupActsByItsType() {
            using (Form1 f = Game.Open()) {
                List<Bullet> bullets = f.Get<List<Bullet>>("bullets");
                PickUp(f, 0);
                Assert.Equal(10, f.mainCharacter.score);
                // Type 0 adds 10 points, so the tens box shows 1.
                Assert.True(f.ShowsDigit(f.score[1], 1));

                // F, G and V drop their pickups at (50, 50).
                f.mainCharacter.posX = 60;
                f.mainCharacter.posY = 60;
                f.Press(Keys.F);
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(2, f.mainCharacter.power);
                Assert.True(f.p2.Visible);

                f.Press(Keys.G);
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(24, bullets.Count);
                // The circle pickup fires 24 bullets 15 degrees apart, so every angle differs.
                Assert.Equal(24, bullets.Select(b => b.move_angle).Distinct().Count());

                PickUp(f, 4);
                // Type 4 raises Life from 3 to 4, so l4, the fourth icon, shows.
                Assert.Equal(4, f.mainCharacter.Life);
                Assert.True(f.l4.Visible);

                // The random pickup does exactly one of the other four.
                f.Press(Keys.V);
                f.Tick("CollisionDetect_Tick");
                // Each term checks one possible effect against the state just before: score 10 to
                // 20, power 2 to 3, 24 bullets to 48, or Life 4 to 5.
                int effects = (f.mainCharacter.score == 20 ? 1 : 0) + (f.mainCharacter.power == 3 ? 1 : 0)
                    + (bullets.Count == 48 ? 1 : 0) + (f.mainCharacter.Life == 5 ? 1 : 0);
                Assert.Equal(1, effects);
            }
        }

        [Fact]
        public void PowerAndLivesStopAtFive() {
            using (Form1 f = Game.Open()) {
                // Six pickups of each kind would pass five, but PickUp caps both power and Life at
                // 5 with Math.Min.
                for (int i = 0; i < 6; i++) {
                    PickUp(f, 1);
                    PickUp(f, 4);
                }
                Assert.Equal(5, f.mainCharacter.power);
                Assert.Equal(5, f.mainCharacter.Life);
                Assert.True(f.l5.Visible && f.p5.Visible);
            }
        }

        [Fact]
        public void AHitCostsOneLifeAndInvincibilityProtectsUntilItsTimerEnds() {
            using (Form1 f = Game.Open()) {
                List<Bullet> enemyBullets = f.Get<List<Bullet>>("CollisionBullets");
                List<Enemy> enemies = f.Get<List<Enemy>>("enemies");
                new Bullet(enemyBullets, f.mainCharacter.posX, f.mainCharacter.posY, 0, 0, 1, 0, 0);
                // Both bullets overlap the ship at once, but the first hit sets isInvincible,
                // which ends the bullet loop. Only one life is lost, and the second bullet stays
                // on the field.
                new Bullet(enemyBullets, f.mainCharacter.posX + 5, f.mainCharacter.posY, 0, 0, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(2, f.mainCharacter.Life);
                Assert.True(f.mainCharacter.isInvincible);
                Assert.True(f.Invincible.Enabled);
                Assert.False(f.l3.Visible);

                new Enemy(enemies, f.mainCharacter.posX, f.mainCharacter.posY, 40, 40, 0, 0, 5);
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(2, f.mainCharacter.Life);

                // While invincible, what touches the ship stays and costs nothing.
                Assert.Single(enemyBullets);
                Assert.Single(enemies);

                f.Tick("Invincible_Tick");
                Assert.False(f.mainCharacter.isInvincible);
                // Once Invincible_Tick clears the flag, the bullet still on the ship costs one
                // more life and sets the flag again.
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(1, f.mainCharacter.Life);
            }
        }

        [Fact]
        public void QDoublesTheSpeedOnceUntilItsTimerRunsOut() {
            using (Form1 f = Game.Open()) {
                f.Press(Keys.Q);
                Assert.Equal(6, f.speed);
                Assert.False(f.sq.Visible);
                // A second Q finds the charge spent and leaves the speed at 6.
                f.Press(Keys.Q);
                Assert.Equal(6, f.speed);
                f.Tick("skillQ_Tick", 3);
                Assert.Equal(6, f.speed);
                // The fourth skillQ tick puts the speed back to 3.
                f.Tick("skillQ_Tick");
                Assert.Equal(3, f.speed);
            }
        }

        [Fact]
        public void WPlacesOneBarrierThatBlocksEnemyBullets() {
            using (Form1 f = Game.Open()) {
                f.Press(Keys.W);
                // The second W must do nothing, since its one charge is spent.
                f.Press(Keys.W);
                Barrier barrier = Assert.Single(f.mainCharacter.skill_barrier);
                Assert.False(f.sw.Visible);

                List<Bullet> enemyBullets = f.Get<List<Bullet>>("CollisionBullets");
                // An enemy bullet inside the barrier is removed at the next collision tick.
                new Bullet(enemyBullets, barrier.posX + 5, barrier.posY + 5, 0, 0, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");
                Assert.Empty(enemyBullets);
            }
        }

        [Fact]
        public void EClearsWhatIsNearTheShipAndFiresARing() {
            using (Form1 f = Game.Open()) {
                List<Enemy> enemies = f.Get<List<Enemy>>("enemies");
                List<Bullet> enemyBullets = f.Get<List<Bullet>>("CollisionBullets");
                List<Bullet> bullets = f.Get<List<Bullet>>("bullets");
                // Near compares middles within 150 px. With the enemy's 40 px size and the ship's
                // 30 by 40, this enemy's middle is 105 px away, while the far one's is 205 px
                // away.
                Enemy near = new Enemy(enemies, f.mainCharacter.posX + 100, f.mainCharacter.posY, 40, 40, 0, 0, 5);
                Enemy far = new Enemy(enemies, f.mainCharacter.posX + 200, f.mainCharacter.posY, 40, 40, 0, 0, 5);
                Bullet nearBullet = new Bullet(enemyBullets, f.mainCharacter.posX, f.mainCharacter.posY - 130, 0, 0, 1, 0, 0);
                Bullet farBullet = new Bullet(enemyBullets, f.mainCharacter.posX, f.mainCharacter.posY - 180, 0, 0, 1, 0, 0);

                f.Press(Keys.E);
                Assert.Equal(new[] { far }, enemies);
                Assert.Equal(new[] { farBullet }, enemyBullets);
                // The ring adds 24 player bullets, and the one enemy removed scores hitPoint.
                Assert.Equal(24, bullets.Count);
                Assert.Equal(f.hitPoint, f.mainCharacter.score);
                Assert.False(f.se.Visible);

                near = new Enemy(enemies, f.mainCharacter.posX, f.mainCharacter.posY - 60, 40, 40, 0, 0, 5);
                // E has one charge, so this enemy stays inside the range and no new ring is fired.
                f.Press(Keys.E);
                Assert.Contains(near, enemies);
                Assert.Equal(24, bullets.Count);
            }
        }

        [Fact]
        public void RClearsEveryEnemyAndEnemyBulletOnceAndSkillplusRecharges() {
            using (Form1 f = Game.Open()) {
                List<Enemy> enemies = f.Get<List<Enemy>>("enemies");
                List<Bullet> enemyBullets = f.Get<List<Bullet>>("CollisionBullets");
                f.Press(Keys.Z);
                // Forty ticks of the enemyTimer handler let the enemies from Z fire.
                f.Tick("enemyTimer", 40);
                Assert.NotEmpty(enemyBullets);

                int count = enemies.Count;
                f.Press(Keys.R);
                Assert.Empty(enemies);
                Assert.Empty(enemyBullets);
                Assert.Equal(count * f.hitPoint, f.mainCharacter.score);

                f.Press(Keys.Z);
                f.Press(Keys.R);
                // R is spent, so the three enemies that Z adds stay.
                Assert.Equal(3, enemies.Count);
                Assert.False(f.sr.Visible);

                // GameTimer recharges every skill on each fifth second.
                f.Tick("GameTimer_Tick", 5);
                Assert.True(f.sr.Visible && f.sq.Visible && f.sw.Visible && f.se.Visible);
                enemies.Clear();
                f.Press(Keys.R);
                Assert.Empty(enemyBullets);
                Assert.Empty(enemies);
            }
        }
    }
}
