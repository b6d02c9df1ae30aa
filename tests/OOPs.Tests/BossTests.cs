/*
 * Tests the boss rounds by calling Form1's private handlers. GameTimer brings a boss at
 * bossSpawnTime, BossTimer and BossSkillTimer run its skills, and a boss whose Hp falls below zero
 * starts the next round. The helpers Arrive and Beat move the game from round to round. The later
 * tests cover the portals, the bullet and barrier patterns, and what passes through a portal end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OOPs.Tests {
    public class BossTests {
        /// <summary>Runs GameTimer up to the round's bossSpawnTime and returns the boss.</summary>
        static Boss Arrive(Form1 f) {
            // Ticking bossSpawnTime minus playtime times lands on the spawn tick from any starting
            // point; Beat resets playtime to 0, so round 2 needs 40 ticks.
            f.Tick("GameTimer_Tick", f.bossSpawnTime - f.Get<int>("playtime"));
            return Assert.Single(f.Get<List<Boss>>("Boss"));
        }

        static void Beat(Form1 f) {
            // The Hp is set to -1 rather than 0, because a boss at Hp 0 still holds its round;
            // only a negative Hp ends it on the next collision tick.
            f.Get<List<Boss>>("Boss")[0].Hp = -1;
            f.Tick("CollisionDetect_Tick");
        }

        [Fact]
        public void BossArrivesClearsTheFieldAndInLaterRoundsOpensWithAVolley() {
            using (Form1 f = Game.Open()) {
                // Z and the enemycount timer fill the field with enemies, so the test can see the
                // boss's arrival clear them and stop the count.
                f.Press(Keys.Z);
                f.Get<Timer>("enemycount").Enabled = true;
                f.Tick("GameTimer_Tick", f.bossSpawnTime - 1);
                Assert.NotEmpty(f.Get<List<Enemy>>("enemies"));

                f.Tick("GameTimer_Tick");
                Assert.Single(f.Get<List<Boss>>("Boss"));
                Assert.True(f.bossIcon.Visible);
                Assert.True(f.Get<PictureBox>("bossLife").Visible);
                // 415 px is the full boss life bar; one point of damage shrinks it to 414 in the
                // PlayerBullets test.
                Assert.Equal(415, f.Get<PictureBox>("bossLife").Width);
                Assert.True(f.On("BossTimer"));
                Assert.False(f.On("enemycount"));
                Assert.Empty(f.Get<List<Enemy>>("enemies"));
                // The round 1 boss arrives with no enemy bullets of its own, while the later
                // rounds open with one volley bullet each: type 5 in round 2 and type 3 in round
                // 3.
                Assert.Empty(f.Get<List<Bullet>>("CollisionBullets"));

                Beat(f);
                Arrive(f);
                Assert.Equal(5, Assert.Single(f.Get<List<Bullet>>("CollisionBullets")).shoot_type);
                Beat(f);
                Arrive(f);
                Assert.Equal(3, Assert.Single(f.Get<List<Bullet>>("CollisionBullets")).shoot_type);
            }
        }

        /// <summary>
        /// BossTimer names a skill and hands over to BossSkillTimer, which runs it until its
        /// counter limit and then hands back and clears the name.
        /// </summary>
        static void RunOneSkill(Form1 f) {
            f.Tick("BossTimer_Tick");
            Assert.False(f.On("BossTimer"));
            Assert.True(f.On("BossSkillTimer"));
            Assert.NotEqual("", f.Get<Label>("SkillName").Text);
            // The loop is capped at 100 ticks, so a skill that never ends fails the asserts below
            // instead of looping for ever.
            for (int i = 0; i < 100 && f.On("BossSkillTimer"); i++)
                f.Tick("BossSkillTimer_tick");
            Assert.True(f.On("BossTimer"));
            Assert.False(f.On("BossSkillTimer"));
            Assert.Equal("", f.Get<Label>("SkillName").Text);
            Assert.NotEmpty(f.Get<List<Bullet>>("CollisionBullets"));
        }

        [Fact]
        public void EachRoundsBossRunsItsSkillsInTurn() {
            using (Form1 f = Game.Open()) {
                Arrive(f);
                RunOneSkill(f);

                Beat(f);
                Arrive(f);
                RunOneSkill(f);
                List<Barrier> barriers = f.Get<List<Barrier>>("barriers");
                Assert.NotEmpty(barriers);
                // The barriers last 500 ticks of their own and are then taken off the field.
                f.Tick("BulletTimer_Tick", 500);
                // The 500 ticks only expire the barriers; the Boarder_Tick handler is what takes
                // them out of the list held in barriers.
                f.Tick("Boarder_Tick");
                Assert.Empty(barriers);

                Beat(f);
                Arrive(f);
                RunOneSkill(f);
            }
        }

        [Fact]
        public void PlayerBulletsWearTheBossDownAndItsDefeatStartsTheNextRound() {
            using (Form1 f = Game.Open()) {
                Boss boss = Arrive(f);
                List<Bullet> bullets = f.Get<List<Bullet>>("bullets");
                // A zero-speed player bullet placed on the boss's top-left corner hits it on the
                // next collision tick.
                new Bullet(bullets, boss.posX, boss.posY, 0, 0, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");
                // One hit costs one Hp, removes the bullet and adds one point to the score.
                Assert.Equal(499, boss.Hp);
                Assert.Empty(bullets);
                Assert.Equal(1, f.mainCharacter.score);
                f.Tick("BulletTimer_Tick");
                Assert.Equal(414, f.Get<PictureBox>("bossLife").Width);

                new Enemy(f.Get<List<Enemy>>("enemies"), 0, 0, 40, 40, 0, 0, 5);
                boss.Hp = 0;
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(1, f.round);

                boss.Hp = -1;
                f.Tick("CollisionDetect_Tick");
                Assert.Equal(2, f.round);
                // Each beaten round resets playtime and sets a new spawn time: 40 ticks for round
                // 2 and 5 for round 3.
                Assert.Equal(40, f.bossSpawnTime);
                Assert.Equal(0, f.Get<int>("playtime"));
                Assert.Empty(f.Get<List<Boss>>("Boss"));
                Assert.Empty(f.Get<List<Enemy>>("enemies"));
                Assert.Empty(f.Get<List<Bullet>>("CollisionBullets"));
                Assert.False(f.bossIcon.Visible);
                Assert.False(f.On("BossTimer"));

                Arrive(f);
                Beat(f);
                Assert.Equal(3, f.round);
                Assert.Equal(5, f.bossSpawnTime);
            }
        }

        [Fact]
        public void PortalsOpenForTenSecondsOfEveryTwenty() {
            using (Form1 f = Game.Open()) {
                Arrive(f);
                List<Portal> port = f.Get<List<Portal>>("port");
                // For nine ticks after the arrival no portal is open, and the tenth tick opens one
                // pair.
                f.Tick("GameTimer_Tick", 9);
                Assert.Empty(port);
                Assert.False(f.portalAvailable);
                f.Tick("GameTimer_Tick");
                Portal portal = Assert.Single(port);
                Assert.True(f.portalAvailable);
                Assert.True(Math.Abs(portal.posX1 - portal.posX2) >= 100 || Math.Abs(portal.posY1 - portal.posY2) >= 100);
                f.Tick("GameTimer_Tick", 9);
                Assert.Same(portal, Assert.Single(port));
                f.Tick("GameTimer_Tick");
                Assert.Empty(port);
                Assert.False(f.portalAvailable);
            }
        }

        [Fact]
        public void BeatingTheBossWhileThePortalsAreOpenStartsTheNextRound() {
            using (Form1 f = Game.Open()) {
                Arrive(f);
                f.Tick("GameTimer_Tick", 10);
                Assert.True(f.portalAvailable);

                // Hiding the boss icon repaints the shown form at once; a paint that fails there
                // ends the program, which disposes the form.
                Beat(f);
                Assert.False(f.IsDisposed);
                Assert.Equal(2, f.round);
                Assert.False(f.portalAvailable);
            }
        }

        [Fact]
        public void BossBarriersAndBulletsFollowTheirPatterns() {
            using (Form1 f = Game.Open()) {
                List<Bullet> enemyBullets = f.Get<List<Bullet>>("CollisionBullets");
                List<Barrier> barriers = f.Get<List<Barrier>>("barriers");

                // A type-1 barrier that a bullet hits bursts into three children, 120 degrees
                // apart around the bullet's path, each with a third of its speed.
                new Barrier(barriers, 200, 200, 40, 40, 0, 0, 1);
                new Bullet(enemyBullets, 210, 210, 6, Math.PI / 2, 1, 0, 0);
                f.Tick("CollisionDetect_Tick");
                Barrier[] children = barriers.Skip(1).ToArray();
                Assert.Equal(3, children.Length);
                f.Tick("BulletTimer_Tick");
                for (int i = 0; i < 3; i++) {
                    // The bullet's speed is 6, so each child moves 2 px per tick. Child 0 heads at
                    // 90 degrees to (200, 202), and children 1 and 2 head at 210 and 330 degrees.
                    Assert.Equal(200 + 2 * Math.Cos(Math.PI / 2 + i * 2 * Math.PI / 3), children[i].posX, 6);
                    Assert.Equal(200 + 2 * Math.Sin(Math.PI / 2 + i * 2 * Math.PI / 3), children[i].posY, 6);
                }
                barriers.Clear();

                // A type-8 bullet moves for 10 ticks, pauses for 10, then goes on at its own
                // speed, turned by 30 degrees.
                Bullet pausing = new Bullet(enemyBullets, 100, 100, 4, 0, 1, 8, 0);
                // The first ten ticks at angle 0 leave Y at 100, so the expected Y of 100 − 4 ×
                // 0.5 = 98 is a single 4 px step turned 30 degrees up the screen.
                f.Tick("BulletTimer_Tick", 22);
                Assert.Equal(4, pausing.move_speed);
                Assert.Equal(100 - 4 * Math.Sin(Math.PI / 6), pausing.posY, 6);
                enemyBullets.Clear();

                // Raining's type-9 bullet bursts into 24 whose velocities end on the ellipse
                // (x/4)^2 + y^2 = 1.
                Bullet rain = new Bullet(enemyBullets, 200, 100, 3, Math.PI / 2, 1, 9, 0);
                for (int i = 0; i < 150 && enemyBullets.Contains(rain); i++)
                    f.Tick("BulletTimer_Tick");
                Assert.Equal(24, enemyBullets.Count);
                // For example, a child at angle 0 with speed 4 gives (4 × 1 / 4)² + 0² = 1, while
                // a child at 90 degrees needs speed 1.
                Assert.All(enemyBullets, b => Assert.Equal(1, Math.Pow(b.move_speed * Math.Cos(b.move_angle) / 4, 2) + Math.Pow(b.move_speed * Math.Sin(b.move_angle), 2), 6));
            }
        }

        static bool Over(Flying_objects o, int x, int y) {
            return o.posX + o.width > x && x + 40 > o.posX && o.posY + o.height > y && y + 40 > o.posY;
        }

        [Fact]
        public void WhatEntersOnePortalEndComesOutOfTheOther() {
            using (Form1 f = Game.Open()) {
                Arrive(f);
                f.Tick("GameTimer_Tick", 10);
                f.Get<List<Bullet>>("CollisionBullets").Clear();
                Portal p = f.Get<List<Portal>>("port")[0];
                // Moving right at speed 2, the enemy is shifted from 10 px inside the first end to
                // 10 px inside the second. It is then stepped 1 px right until its left edge meets
                // that end's right edge, at posX2 + 40.
                Enemy enemy = new Enemy(f.Get<List<Enemy>>("enemies"), p.posX1 + 10, p.posY1 + 10, 40, 40, 2, 0, 5);
                // The shot is carried from the second end to posY1 + 10, then stepped up until its
                // bottom edge meets the first end's top, which leaves it at posY1 − 16.
                Bullet shot = new Bullet(f.Get<List<Bullet>>("bullets"), p.posX2 + 10, p.posY2 + 10, 10, -Math.PI / 2, 1, 0, 0);
                // The orbit bullet's spawn spot must shift by exactly as much as the bullet
                // itself, as asserted below.
                Bullet orbit = new Bullet(f.Get<List<Bullet>>("CollisionBullets"), p.posX1 + 12, p.posY1 + 12, 100, 0, 1, 3, 0);
                double orbitCentreX = orbit.spawn_spotX;
                // The ship takes the first end's X plus its 5 px offset, but its Y is set to 40 px
                // below that end's top rather than offset.
                f.mainCharacter.posX = p.posX2 + 5;
                f.mainCharacter.posY = p.posY2 + 5;

                f.Tick("portal_Tick");
                // The enemy moves right: it leaves the other end on its right side.
                Assert.Equal(p.posX2 + 40, enemy.posX, 6);
                Assert.Equal(p.posY2 + 10, enemy.posY, 6);
                Assert.Equal(enemy.posX + 20, enemy.middleX, 6);
                // The player bullet moves up: it leaves above the first end.
                Assert.Equal(p.posX1 + 10, shot.posX, 6);
                Assert.Equal(p.posY1 - 16, shot.posY, 6);
                Assert.False(Over(orbit, p.posX1, p.posY1) || Over(orbit, p.posX2, p.posY2));
                Assert.Equal(orbitCentreX + orbit.posX - (p.posX1 + 12), orbit.spawn_spotX, 6);
                // The ship comes out just below the first end.
                Assert.Equal(p.posX1 + 5, f.mainCharacter.posX);
                Assert.Equal(p.posY1 + 40, f.mainCharacter.posY);

                // Every object now sits just clear of both ends, so a second portal tick must move
                // nothing; an object that still overlapped an end would be sent back.
                double[] before = { enemy.posX, shot.posX, shot.posY, f.mainCharacter.posX, f.mainCharacter.posY };
                f.Tick("portal_Tick");
                Assert.Equal(before, new[] { enemy.posX, shot.posX, shot.posY, f.mainCharacter.posX, f.mainCharacter.posY });
            }
        }
    }
}
