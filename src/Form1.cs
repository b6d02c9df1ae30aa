/*
 * Runs a vertical shooter on one WinForms form, driven by Timers whose Tick handlers all run on
 * the UI thread. Key handlers set direction flags and start or stop timers; MoveTimer moves the
 * player, BulletTimer advances every object and requests a repaint, CollisionDetect resolves hits,
 * and Boarder prunes objects that leave the field. GameTimer counts seconds in playtime, scripts
 * enemy waves per round, spawns the boss at bossSpawnTime and toggles the portal. The shared lists
 * (bullets, CollisionBullets, enemies, drops, barriers, Boss, port) are written by these handlers
 * and read by Form1_Paint. The boss alternates between BossTimer, which picks a skill, and
 * BossSkillTimer, which runs it until a counter reaches a fixed value. A life count of zero opens
 * Form2, and beating the third boss opens Form3.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OOPs.Properties;

namespace OOPs {
    public class Form1 : Form {
        private double Maincharacter_left;
        private double Maincharacter_right;
        private double Maincharacter_up;
        private double Maincharacter_down;
        public Image bossHead;
        private System.Windows.Forms.Timer FeiJaiTimer;
        private System.Windows.Forms.ImageList bulletsimage;
        private System.Windows.Forms.Timer BulletTimer;
        private System.Windows.Forms.Timer ShootTimer;
        private System.Windows.Forms.Timer MoveTimer;
        private System.Windows.Forms.Timer enemy;
        private System.Windows.Forms.ImageList EnemyImage;
        private System.Windows.Forms.Timer bkgrTimer;
        private System.Windows.Forms.Timer enemycount;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer DropTimer;
        private System.Windows.Forms.ImageList enemybulletsimage;
        private System.Windows.Forms.Timer BossSkillTimer;
        private System.Windows.Forms.Timer BossTimer;
        private System.Windows.Forms.Timer GameTimer;
        private System.Windows.Forms.Timer CollisionDetect;
        private System.Windows.Forms.Timer Boarder;
        private System.Windows.Forms.ImageList DropImage;
        private System.Windows.Forms.Timer skillQ;
        private System.Windows.Forms.Timer portal;
        private System.Windows.Forms.ImageList PortalImage;
        private System.Windows.Forms.ImageList FeiJai;
        public System.Windows.Forms.Timer Invincible;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Hidden in the designer; only its Image is used, as the scrolling background that
        /// Form1_Paint draws.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList barriersimage;
        private System.Windows.Forms.PictureBox score_4;
        private System.Windows.Forms.PictureBox score_0;
        private System.Windows.Forms.PictureBox score_1;
        private System.Windows.Forms.PictureBox score_2;
        private System.Windows.Forms.PictureBox score_3;
        public System.Windows.Forms.PictureBox l4;
        public System.Windows.Forms.PictureBox l3;
        public System.Windows.Forms.PictureBox l2;
        public System.Windows.Forms.PictureBox l1;
        public System.Windows.Forms.PictureBox l5;
        public System.Windows.Forms.PictureBox p2;
        public System.Windows.Forms.PictureBox p3;
        public System.Windows.Forms.PictureBox p4;
        public System.Windows.Forms.PictureBox p5;
        public System.Windows.Forms.PictureBox p1;
        public System.Windows.Forms.PictureBox sw;
        public System.Windows.Forms.PictureBox sq;
        public System.Windows.Forms.PictureBox sr;
        public System.Windows.Forms.PictureBox se;
        /// <summary>
        /// Its width is set to the boss's HP fraction times 415 pixels, so it shrinks as the boss
        /// loses HP.
        /// </summary>
        private System.Windows.Forms.PictureBox bossLife;
        internal System.Windows.Forms.PictureBox bossIcon;
        public System.Windows.Forms.ImageList bossPicture;
        private System.Windows.Forms.ImageList InvincibleImage;
        internal System.Windows.Forms.ImageList Numbers;
        private System.Windows.Forms.Label SkillName;
        /// <summary>
        /// Runs from 1 to 4; it indexes bossPicture at round - 1, which only has images for rounds
        /// 1 to 3, and reaching 4 ends the game.
        /// </summary>
        public int round = 1;
        /// <summary>
        /// The playtime second at which the boss appears; the boss-death handler sets it to 40 for
        /// round 2 and 5 for round 3.
        /// </summary>
        public int bossSpawnTime = 30;
        /// <summary>
        /// Seconds since the round began, incremented once per GameTimer tick (1000 ms) and reset
        /// to 0 when a boss dies.
        /// </summary>
        private int playtime = 0;
        /// <summary>
        /// Skill index picked at random by BossTimer_Tick and read by BossSkillTimer_tick to choose
        /// the pattern.
        /// </summary>
        private int bossSkill = 0;
        internal MainCharacter mainCharacter = new MainCharacter();
        /// <summary>
        /// Bullets fired by the player; CollisionBullets below holds enemy and boss bullets.
        /// </summary>
        private List<Bullet> bullets = new List<Bullet>();
        private List<Bullet> CollisionBullets = new List<Bullet>();
        private List<Barrier> barriers = new List<Barrier>();
        private List<Bullet> spBullets = new List<Bullet>();
        private List<Enemy> enemies = new List<Enemy>();
        private List<Drop> drops = new List<Drop>();
        private List<Boss> Boss = new List<Boss>();
        private Random rd = new Random();
        private List<Portal> port = new List<Portal>();
        /// <summary>
        /// Animation frame shared by the FeiJai and InvincibleImage lists, which both hold three
        /// images; it wraps at FeiJai.Images.Count.
        /// </summary>
        private int FeiJaiindex = 0;
        public int hitPoint = 1;
        public int horizontal = 1;
        public int vertical = 1;
        public int movecount = 1;
        /// <summary>
        /// The four direction flags are 1 while the matching arrow key is held and 0 after release;
        /// MoveTimer stops once all are 0.
        /// </summary>
        public int flagup = 0;
        public int flagdown = 0;
        public int flagleft = 0;
        public int flagright = 0;
        /// <summary>
        /// Vertical background scroll offset, stepped by 10 and kept within 0 to 600.
        /// </summary>
        public int bgy = 0;
        /// <summary>
        /// Pixels moved per MoveTimer tick; Q replaces it through speedup and skillQ_Tick later
        /// restores 3.
        /// </summary>
        public int speed = 3;
        public int skillQtime = 0;
        public int gencount = 0;
        /// <summary>
        /// True during the first half of each 20-second window after the boss spawns; port[0] is
        /// read only while it is set.
        /// </summary>
        public bool portalAvailable = false;
        public bool barrierAvailable = false;
        public bool shoot = false;
        public PictureBox[] score = new PictureBox[5];
        private System.ComponentModel.IContainer components = null;

        public Form1() {
            // Must run first, because bossPicture and the score boxes used below are created
            // there.
            InitializeComponent();
            
            mainCharacter.f1 = this;
            bossHead = bossPicture.Images[round - 1];
            score[0] = score_0;
            score[1] = score_1;
            score[2] = score_2;
            score[3] = score_3;
            score[4] = score_4;
            // Runs only after score holds all five digit boxes.
            mainCharacter.scoreUpdate();
        }

        /// <summary>
        /// Wired to Load but empty; all setup happens in the constructor.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {

        }

        private void Form1_Paint(object sender, PaintEventArgs e) {
            // A new 800 by 1100 bitmap is made on every paint and disposed at the end; with the
            // default 32-bit ARGB format it starts transparent, so only drawn sprites cover the
            // background when it is composited.
            Bitmap floatLayer = new Bitmap(800, 1100);
            // All four Graphics draw on the same bitmap, so the order of the loops sets which
            // sprites are drawn on top, not which Graphics object is used.
            Graphics g = Graphics.FromImage(floatLayer);
            Graphics g2 = Graphics.FromImage(floatLayer);
            Graphics g3 = Graphics.FromImage(floatLayer);
            Graphics g4 = Graphics.FromImage(floatLayer);
            Image Bkgr = pictureBox1.Image;
            Image enemyBullet1 = enemybulletsimage.Images[0];
            Image enemyBullet2 = enemybulletsimage.Images[1];
            Image thisBullet = bulletsimage.Images[0];
            Image Barrier = barriersimage.Images[0];
            // With bgy between 0 and 600, the image's top edge moves from y = -5000 to -4400, so
            // the scroll covers a 600-pixel band of a tall image.
            e.Graphics.DrawImage(Bkgr, 0, bgy - 5000);

            for (int e_index = 0; e_index < enemies.Count(); e_index++) {
                g2.DrawImage(EnemyImage.Images[0], Convert.ToInt32(enemies[e_index].posX), Convert.ToInt32(enemies[e_index].posY));
            }

            for (int boss_index = 0; boss_index < Boss.Count; boss_index++) {
                // Guards bossPicture, whose three images cover rounds 1 to 3.
                if (round <= 3) {
                    g2.DrawImage(bossPicture.Images[round - 1], Convert.ToInt32(Boss[boss_index].posX), Convert.ToInt32(Boss[boss_index].posY));
                }
            }

            for (int b_index = 0; b_index < barriers.Count(); b_index++) {
                g2.DrawImage(Barrier, Convert.ToInt32(barriers[b_index].posX), Convert.ToInt32(barriers[b_index].posY));
            }

            for (int d_index = 0; d_index < drops.Count; d_index++) {
                // drop_type picks the image directly, so it must fall within DropImage's five
                // entries, 0 to 4.
                g4.DrawImage(DropImage.Images[drops[d_index].drop_type], Convert.ToInt32(drops[d_index].posX), Convert.ToInt32(drops[d_index].posY));
            }

            for (int b2_index = 0; b2_index < bullets.Count(); b2_index++) {
                g.DrawImage(thisBullet, Convert.ToInt32(bullets[b2_index].posX), Convert.ToInt32(bullets[b2_index].posY));
            }

            for (int cb_index = 0; cb_index < CollisionBullets.Count; cb_index++) {
                // Only colours 0 and 1 have an image; bullets with any other bulletColor are kept
                // but not drawn.
                if (CollisionBullets[cb_index].bulletColor == 0) g.DrawImage(enemyBullet1, Convert.ToInt32(CollisionBullets[cb_index].posX), Convert.ToInt32(CollisionBullets[cb_index].posY));
                else if (CollisionBullets[cb_index].bulletColor == 1) g.DrawImage(enemyBullet2, Convert.ToInt32(CollisionBullets[cb_index].posX), Convert.ToInt32(CollisionBullets[cb_index].posY));
            }

            for (int sb_index = 0; sb_index < mainCharacter.skill_barrier.Count(); sb_index++) {
                g.DrawImage(Barrier, Convert.ToInt32(mainCharacter.skill_barrier[sb_index].posX), Convert.ToInt32(mainCharacter.skill_barrier[sb_index].posY));
                // Skill barriers age here, once per repaint, so their survive_time counts paints
                // rather than timer ticks; stepping the index back after RemoveAt keeps the next
                // barrier from being skipped.
                mainCharacter.skill_barrier[sb_index].survive_time--;
                if (mainCharacter.skill_barrier[sb_index].isDead()) {
                    mainCharacter.skill_barrier.RemoveAt(sb_index);
                    sb_index--;
                }
            }


            // Relies on GameTimer having filled port whenever it sets portalAvailable.
            if (portalAvailable) {
                g.DrawImage(PortalImage.Images[0], port[0].posX1, port[0].posY1);
                g.DrawImage(PortalImage.Images[0], port[0].posX2, port[0].posY2);
            }
            // The invincible sprite goes straight to e.Graphics before the layer is composited, so
            // it sits beneath everything on the layer; the normal sprite is drawn on the layer.
            if (mainCharacter.isInvincible) e.Graphics.DrawImage(InvincibleImage.Images[FeiJaiindex], Convert.ToInt32(mainCharacter.posX), Convert.ToInt32(mainCharacter.posY));
            else {
                // While A is held the sprite cycles frames; otherwise frame 0 is shown.
                if (shoot) {
                    g3.DrawImage(FeiJai.Images[FeiJaiindex], Convert.ToInt32(mainCharacter.posX), Convert.ToInt32(mainCharacter.posY));
                } else {
                    g3.DrawImage(FeiJai.Images[0], Convert.ToInt32(mainCharacter.posX), Convert.ToInt32(mainCharacter.posY));
                }
            }

            e.Graphics.DrawImage(floatLayer, 0, 0);
            g.Dispose();
            g2.Dispose();
            g3.Dispose();
            g4.Dispose();
            floatLayer.Dispose();
        }

        /// <summary>
        /// Every 30 ms the frame advances; with three images the index runs 0, 1, 2, 0.
        /// </summary>
        private void FeiJaiTimer_Tick(object sender, EventArgs e) {
            FeiJaiindex++;
            if (FeiJaiindex == FeiJai.Images.Count)
                FeiJaiindex = 0;
        }

        private void ShootTimerTick(object sender, EventArgs e) {
            mainCharacter.Shoot(bullets);
        }

        /// <summary>
        /// Every 8 ms, moves the player by speed in each held direction; middleX and middleY move
        /// with posX and posY so the two stay the same distance apart.
        /// </summary>
        private void MoveTimer_Tick(object sender, EventArgs e) {
            if (flagup == 1) {
                // The bound is checked before the step, so a position can pass it by up to speed -
                // 1; with speed 3, posY 2 becomes -1.
                if (mainCharacter.posY > 0) {
                    mainCharacter.posY -= speed;
                    mainCharacter.middleY -= speed;
                }
            }
            if (flagdown == 1) {
                if (mainCharacter.posY < 600 - mainCharacter.height) {
                    mainCharacter.posY += speed;
                    mainCharacter.middleY += speed;
                }
            }
            if (flagleft == 1) {
                if (mainCharacter.posX > 3) {
                    mainCharacter.posX -= speed;
                    mainCharacter.middleX -= speed;
                }
            }
            if (flagright == 1) {
                // The horizontal limits are fixed at 3 and 420 and do not use the player's width,
                // unlike the vertical limit.
                if (mainCharacter.posX < 420) {
                    mainCharacter.posX = mainCharacter.posX + speed;
                    mainCharacter.middleX += speed;
                }
            }
        }

        /// <summary>
        /// Runs at the Timer default interval of 100 ms; enemies past the border are dropped, and
        /// each remaining one gets ReadyToShoot with the enemy-bullet list.
        /// </summary>
        private void enemyTimer(object sender, EventArgs e) {
            for (int i = 0; i < enemies.Count; i++) {
                if (enemies[i].detect_boarder()) {
                    enemies.RemoveAt(i);
                    i--;
                } else enemies[i].ReadyToShoot(CollisionBullets);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e) {

        }

        private void bkgrTimer_Tick(object sender, EventArgs e) {
            // Every 200 ms the scroll moves 10 pixels; once bgy passes 600, as 600 + 10 = 610
            // does, it returns to 0.
            bgy = bgy + 10;
            if (bgy > 600)
                bgy = 0;
        }

        /// <summary>
        /// Spawns a timed mix of enemies; it is called by GameTimer each second while enemycount is
        /// enabled, and directly by the Z key.
        /// </summary>
        private void enemycount_Tick(object sender, EventArgs e) {
            Random rd = new Random();
            // color is 1 to 9 and color2 is 2 to 9, as the upper bound of Next is exclusive.
            int color = rd.Next(1, 10);
            int color2 = rd.Next(2, 10);
            gencount++;
            // Counts by calls: gencount 15 passes both the 3 and 5 tests and spawns 1 + 2 + 3 = 6
            // enemies, while gencount 7 spawns only the three below.
            if (gencount % 3 == 0) {
                // Each new Enemy gets the list from its constructor; the result itself is not
                // kept.
                new Enemy(enemies, 0, 100, 40, 40, 1, 0, color2);
            }
            if (gencount % 5 == 0) {
                new Enemy(enemies, 200, 0, 40, 40, 2, 1.75, color2);
                new Enemy(enemies, 400, 0, 40, 40, 1, 1.75, color2);
            }
            // gencount % 1 is 0 for every value, so this group spawns on every call: one left of x
            // = 0, one above y = 0, and one right of x = 800 that takes -color.
            if (gencount % 1 == 0) {
                new Enemy(enemies, rd.Next(-60, 0), rd.Next(0, 400), 40, 40, color, rd.Next(5, 7), 3);
                new Enemy(enemies, rd.Next(0, 800), rd.Next(-60, 0), 40, 40, color, rd.Next(1, 4), 3);
                new Enemy(enemies, rd.Next(800, 860), rd.Next(0, 400), 40, 40, -color, rd.Next(3, 5), 3);
            }
        }

        /// <summary>
        /// Prunes drops that report the border every 30 ms; Boarder_Tick runs the same check as
        /// well.
        /// </summary>
        private void DropTimer_Tick(object sender, EventArgs e) {
            for (int i = 0; i < drops.Count; i++) {
                if (drops[i].detect_boarder()) {
                    drops.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Runs the chosen pattern once per tick, with the BossTimer_Tick interval. Each pattern
        /// has its own counter and fixed limit (100, 100, 100, 50, 40, 20, 20); the test is exact
        /// equality, so a counter that steps past its value never ends the skill. When it matches,
        /// the counter resets, BossTimer takes over again and the skill name is cleared.
        /// </summary>
        private void BossSkillTimer_tick(object sender, EventArgs e) {
            if (round == 1) {
                switch (bossSkill) {
                    case 0:
                        Boss[0].Shoot_Like_Fan(CollisionBullets);
                        if (Boss[0].count_for_sun == 100) {
                            Boss[0].count_for_sun = 0;
                            // Turning BossTimer on and this timer off together keeps exactly one
                            // of the pair running.
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                    case 1:
                        Boss[0].Move_Like_Star(CollisionBullets);
                        if (Boss[0].count_for_star == 100) {
                            Boss[0].count_for_star = 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                }
            } else if (round == 2) {
                switch (bossSkill) {
                    case 0:
                        Boss[0].BigTwirl(barriers, CollisionBullets);
                        if (Boss[0].count_for_twirl == 100) {
                            Boss[0].count_for_twirl = 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                    case 1:
                        Boss[0].BlocksTick(barriers,CollisionBullets);
                        if (Boss[0].count_for_block == 50) {
                            Boss[0].count_for_block = 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                }
            }else if(round == 3) {
                switch (bossSkill) {
                    case 0:
                        Boss[0].Shattered(CollisionBullets, mainCharacter);
                        if (Boss[0].count_for_shattered == 40) {
                            Boss[0].count_for_shattered = 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                    case 1:
                        Boss[0].Spike(CollisionBullets);
                        if (Boss[0].count_for_spike == 20) {
                            Boss[0].count_for_spike= 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;

                    case 2:
                        Boss[0].Raining(CollisionBullets);
                        if (Boss[0].count_for_rain == 20) {
                            Boss[0].count_for_rain = 0;
                            BossTimer.Enabled = true;
                            BossSkillTimer.Enabled = false;
                            SkillName.Text = "";
                        }
                        break;
                }
            }
        }

        private void BossTimer_Tick(object sender, EventArgs e) {
            if (round == 1) {
                // Next(2) gives 0 or 1, and Next(3) below gives 0 to 2, so each round picks only
                // from its listed skills.
                bossSkill = rd.Next(2);
                switch (bossSkill) {
                    case 0:
                        // Each skill sets its own tick rate; round 1's second skill ticks every 10
                        // ms, far faster than the others.
                        BossSkillTimer.Interval = 100;
                        SkillName.Text = "旋符-閃亮的大學生活";
                        break;
                    case 1:
                        BossSkillTimer.Interval = 10;
                        SkillName.Text = "爆符-學分炸裂";
                        break;
                }
                // BossTimer turns itself off here and is restarted by BossSkillTimer_tick when the
                // skill ends, so the next pick comes 8000 ms after each skill finishes.
                BossSkillTimer.Enabled = true;
                BossTimer.Enabled = false;
            }else if(round == 2) {
                bossSkill = rd.Next(2);
                switch (bossSkill) {
                    case 0:
                        // Round 2 skills place their barriers when the skill is picked, before the
                        // first skill tick moves them.
                        Boss[0].setBigTwirl(barriers);
                        BossSkillTimer.Interval = 100;
                        SkillName.Text = "旋符-發散的微積分成績";
                        break;
                    case 1:
                        Boss[0].setBlocks(barriers);
                        BossSkillTimer.Interval = 200;
                        SkillName.Text = "格符-期末微積分牢籠";
                        break;
                }
                BossSkillTimer.Enabled = true;
                BossTimer.Enabled = false;
            }else if(round ==3) {
                bossSkill = rd.Next(3);
                switch (bossSkill) {
                    case 0:
                        BossSkillTimer.Interval = 200;
                        SkillName.Text = "權符-四散的國家義務";
                        break;
                    case 1:
                        BossSkillTimer.Interval = 100;
                        SkillName.Text = "箭符-偉大方向的指引";
                        break;
                    case 2:
                        BossSkillTimer.Interval = 400;
                        SkillName.Text = "水符-浩然瀑布的漣漪";
                        break;
                }
                BossSkillTimer.Enabled = true;
                BossTimer.Enabled = false;
            }
        }

        //關卡

        private void GameTimer_Tick(object sender, EventArgs e) {
            // Each one-second tick advances playtime, then runs that round's scripted wave for the
            // matching second. Round 1 sends waves at seconds 1, 11 to 20, 21 and 25; round 2 adds
            // second 30, and round 3 has no script. Then come the skill refill, the boss spawn and
            // the portal cycle.
            playtime++;
            Random ran = new Random();
            int k;
            if (round == 1) {

                switch (playtime) {
                    case 1:
                    // Next(3, 5) gives 3 or 4 enemies.
                    k = ran.Next(3, 5);
                    for (int i = 0; i < k; i++) {
                        new Enemy(enemies, ran.Next(50, 400), 0, 40, 40, 1, Math.PI / 2, 5);
                    }
                    break;

                    case 11:
                    // Seconds 11 to 15 each send one enemy from x = -40 at angle 0; seconds 16 to
                    // 20 send one from x = 450 at -Math.PI.
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, 1, 0, 5); }
                    break;

                    case 12:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, 1, 0, 5); }
                    break;

                    case 13:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, 1, 0, 5); }
                    break;

                    case 14:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, 1, 0, 5); }
                    break;

                    case 15:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, 1, 0, 5); }
                    break;

                    case 16:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                    break;

                    case 17:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                    break;

                    case 18:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                    break;

                    case 19:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                    break;

                    case 20:
                    for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                    break;

                    case 21:
                    k = ran.Next(5, 10);
                    for (int i = 0; i < k; i++) {
                        // Angles are picked in whole degrees and turned into radians: 300° becomes
                        // 300 × π / 180 ≈ 5.236.
                        new Enemy(enemies, -40, ran.Next(200, 400), 40, 40, ran.Next(1, 3), ran.Next(270, 360) * (Math.PI / 180), 5);
                    }
                    break;

                    case 25:
                    k = ran.Next(3, 5);
                    for (int i = 0; i < k; i++) {
                        new Enemy(enemies, 490, ran.Next(200, 400), 40, 40, ran.Next(1, 3), ran.Next(180, 270) * (Math.PI / 180), 5);
                    }
                    break;
                }
            }



            if (round == 2) {
                switch (playtime) {
                    case 1:
                        k = ran.Next(5, 10);
                        for (int i = 0; i < k; i++) {
                            new Enemy(enemies, ran.Next(50, 400), 0, 40, 40, 1, Math.PI / 2, ran.Next(5, 10));
                        }
                        break;

                    case 11:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, ran.Next(1, 5), 0, ran.Next(5, 10)); }
                        break;

                    case 12:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, ran.Next(1, 5), 0, ran.Next(5, 10)); }
                        break;

                    case 13:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, ran.Next(1, 5), 0, ran.Next(5, 10)); }
                        break;

                    case 14:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, ran.Next(1, 5), 0, ran.Next(5, 10)); }
                        break;

                    case 15:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, -40, ran.Next(50, 400), 40, 40, ran.Next(1, 5), 0, ran.Next(5, 10)); }
                        break;

                    case 16:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(200, 400), 40, 40, 1, -Math.PI, ran.Next(5, 10)); }
                        break;

                    case 17:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(200, 400), 40, 40, 1, -Math.PI, 5); }
                        break;

                    case 18:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                        break;

                    case 19:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                        break;

                    case 20:
                        for (int l = 0; l < 1; l++) { new Enemy(enemies, 450, ran.Next(50, 400), 40, 40, 1, -Math.PI, 5); }
                        break;

                    case 21:
                        k = ran.Next(5, 10);
                        for (int i = 0; i < k; i++) {
                            new Enemy(enemies, -40, ran.Next(200, 400), 40, 40, 1, ran.Next(270, 360) * Math.PI / 180, 5);
                        }
                        break;

                    case 26:
                        k = ran.Next(3, 5);
                        for (int i = 0; i < k; i++) {
                            new Enemy(enemies, 490, ran.Next(200, 400), 40, 40, 1, ran.Next(180, 270) * Math.PI / 180, 5);
                        }
                        break;

                    case 30:
                        k = ran.Next(3, 5);
                        for (int i = 0; i < k; i++) {
                            // (1) * Math.PI / 180 is one degree, about 0.01745 radians.
                            new Enemy(enemies, ran.Next(0, 450), -40, 40, 40, ran.Next(3, 5), (1) * Math.PI / 180, 5);
                        }
                        break;
                }
            }
            // Every fifth second calls skillplus; the next test is true every second.
            if (playtime % 5 == 0) mainCharacter.skillplus();
            if (playtime % 1 == 0) {
                if (enemycount.Enabled) enemycount_Tick(sender, e);
            }

            // Spawning the boss wipes the field of enemies and both bullet lists, shows the boss
            // icon and HP bar, starts the BossTimer cycle and stops enemycount spawns.
            if (playtime == bossSpawnTime) {
                // The constructor receives the Boss list; only Boss[0] is used by the skill code.
                Boss boss = new Boss(Boss, 250, 100, 40, 30, 500);
                enemies.Clear();
                bullets.Clear();
                CollisionBullets.Clear();
                if (round == 2) Boss[0].Advance_shoot1(CollisionBullets);
                if (round <= 3) bossIcon.Image = bossPicture.Images[round - 1];
                if (round == 3) Boss[0].Advance_shoot2(CollisionBullets);
                bossIcon.Visible = true;
                bossLife.Visible = true;
                // For example, HpPercentage 0.5 gives 207.5, which Convert.ToInt32 rounds to the
                // even 208.
                bossLife.Width = Convert.ToInt32(boss.HpPercentage() * 415);
                BossTimer.Enabled = true;
                enemycount.Enabled = false;
            }

            if (playtime > bossSpawnTime) {
                // The boss fires its normal shot on even seconds only while BossTimer is on, that
                // is, between skills.
                if (playtime % 2 == 0 && BossTimer.Enabled) {
                    if (!BossSkillTimer.Enabled) Boss[0].Generate_Move_Variables();
                    Boss[0].Normal_Shoot1(CollisionBullets, mainCharacter);
                }
                // Portal windows follow playtime % 20: in round 1, seconds 31 to 39 have none, 40
                // to 49 do, 50 to 59 do not. Clearing port when the window closes means a new
                // Portal is made at the next one.
                if (playtime % 20 < 10) {
                    portalAvailable = true;
                    if (port.Count == 0) {
                        new Portal(port);
                    }
                } else {
                    portalAvailable = false;
                    port.Clear();
                }
            }
            
        }
        /// <summary>
        /// Runs every 30 ms, testing enemies against player bullets, the boss, barriers and the
        /// player, in that order, then handles death and invincibility.
        /// </summary>
        private void CollisionDetect_Tick(object sender, EventArgs e) {
            Maincharacter_left = mainCharacter.posX;
            Maincharacter_right = mainCharacter.posX + mainCharacter.width;
            Maincharacter_up = mainCharacter.posY;
            Maincharacter_down = mainCharacter.posY + mainCharacter.height;


            for (int i = 0; i < enemies.Count; i++) {
                if (enemies[i].Collition(bullets, mainCharacter)) {
                    if (enemies[i].isDead()) {
                        // Only drop types 0 to 3 leave a 50 by 50 drop at the enemy's spot; type 4
                        // has an image but is not dropped here.
                        if (enemies[i].drop_type < 4) {
                            new Drop(drops, enemies[i].posX, enemies[i].posY, 50, 50, 5, enemies[i].drop_type);
                        }
                        enemies.RemoveAt(i);
                        i--;
                    }else {
                    }
                }else {
                }
            }


            for (int i = 0; i < Boss.Count; i++) {
                Boss[i].Collition(bullets, mainCharacter);
                if (Boss[i].isDead()) {
                    Boss.RemoveAt(i);
                    // The cap keeps round at 4 at most; rounds 2 and 3 then wait 40 and 5 seconds
                    // for their boss.
                    if (round <= 3) round++;
                    if (round == 2) bossSpawnTime = 40;
                    if (round == 3) bossSpawnTime = 5;
                    if(round == 4) {
                        // Stopping the timers freezes play before Form3 opens; CollisionDetect
                        // itself is stopped, so this block runs once.
                        CollisionDetect.Enabled = false;
                        bkgrTimer.Enabled = false;
                        MoveTimer.Enabled = false;
                        GameTimer.Enabled = false;
                        Form3 f3 = new Form3(this);
                        f3.Show();
                    }
                    // Resetting playtime restarts the next round's script and boss clock from 0,
                    // and turning off both boss timers stops their Boss[0] calls once the list is
                    // empty.
                    playtime = 0;
                    CollisionBullets.Clear();
                    bullets.Clear();
                    portalAvailable = false;
                    port.Clear();
                    drops.Clear();
                    enemies.Clear();
                    bossIcon.Visible = false;
                    bossLife.Visible = false;
                    BossTimer.Enabled = false;
                    BossSkillTimer.Enabled = false;
                }
            }

            for (int i = 0; i < mainCharacter.skill_barrier.Count(); i++) {
                // Skill barriers get the same collision call as the boss's barriers, with all
                // three lists.
                mainCharacter.skill_barrier[i].collision(mainCharacter.skill_barrier, CollisionBullets, bullets, enemies);
            }

            for (int i = 0; i < barriers.Count; i++) {
                barriers[i].collision(barriers, CollisionBullets, bullets, enemies);
            }

            mainCharacter.Collition(bullets, CollisionBullets, enemies, drops);

            // Tested with exact equality; stopping CollisionDetect means Form2 is opened once.
            if (mainCharacter.Life == 0) {
                CollisionDetect.Enabled = false;
                bkgrTimer.Enabled=false;
                MoveTimer.Enabled=false;
                GameTimer.Enabled = false;
                Form2 f2 = new Form2(this);
                f2.Show();
            }
            if (mainCharacter.isInvincible) {
                // Setting Enabled to true on a running WinForms Timer does not restart it, so the
                // 3000 ms window counts from the first tick that sees isInvincible.
                Invincible.Enabled = true;
            }
        }

        /// <summary>
        /// Prunes every list each 30 ms; boss barriers also go once survive_time is below 0, while
        /// skill barriers are aged and removed in Form1_Paint.
        /// </summary>
        private void Boarder_Tick(object sender, EventArgs e) {
            for (int i = 0; i < bullets.Count; i++) {
                if (bullets[i].detect_boarder()) {
                    bullets.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < CollisionBullets.Count; i++) {
                if (CollisionBullets[i].detect_boarder()) {
                    CollisionBullets.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < enemies.Count; i++) {
                if (enemies[i].detect_boarder()) {
                    enemies.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < drops.Count; i++) {
                if (drops[i].detect_boarder()) {
                    drops.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < barriers.Count; i++) {
                if (barriers[i].detect_boarder() || barriers[i].survive_time < 0) {
                    barriers.RemoveAt(i);
                    i--;
                }
            }
        }

        private void skillQ_Tick(object sender, EventArgs e) {
            // skillQ ticks every 1000 ms; once skillQtime passes 3, which is its fourth tick when
            // counting from 0, speed returns to 3.
            skillQtime++;
            if (skillQtime > 3)
                speed = 3;
        }

        private void portal_Tick(object sender, EventArgs e) {
            // The flag check stops port[0] from being read while port is empty.
            if (portalAvailable)
                port[0].collition(enemies, bullets, CollisionBullets, mainCharacter);
        }

        private void Invincible_Tick(object sender, EventArgs e) {
            // A one-shot timer: its first tick ends invincibility and turns the timer off.
            mainCharacter.isInvincible = false;
            Invincible.Enabled = false;
        }

        private void BulletTimer_Tick(object sender, EventArgs e) {
            // Invalidate only queues a repaint, so the moves below are already done by the time
            // Form1_Paint runs.
            this.Invalidate();
            for (int i = 0; i < bullets.Count; i++)
                bullets[i].move(bullets, mainCharacter);
            for (int i = 0; i < Boss.Count; i++){
                Boss[i].Move();
                // The HP bar follows the boss every 30 ms, using the same 415-pixel scale as at
                // spawn.
                bossLife.Width = Convert.ToInt32(Boss[i].HpPercentage() * 415);
            }
                
            for (int i = 0; i < CollisionBullets.Count; i++)
                CollisionBullets[i].move(CollisionBullets, mainCharacter);
            for (int i = 0; i < enemies.Count; i++)
                enemies[i].Move();
            for (int i = 0; i < drops.Count; i++)
                drops[i].Move();
            for (int i = 0; i < barriers.Count; i++) {
                barriers[i].move();
            }
        }

        /// <summary>
        /// The first arrow press also starts GameTimer and the background, so the round clock does
        /// not run until the player moves.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                GameTimer.Enabled = true;
                bkgrTimer.Enabled=true;
                MoveTimer.Enabled = true;
                flagup = 1;
            }
            if (e.KeyCode == Keys.Down) {
                GameTimer.Enabled = true;
                bkgrTimer.Enabled=true;
                MoveTimer.Enabled = true;
                flagdown = 1;
            }
            if (e.KeyCode == Keys.Left) {
                GameTimer.Enabled = true;
                bkgrTimer.Enabled=true;
                MoveTimer.Enabled = true;
                flagleft = 1;
            }
            if (e.KeyCode == Keys.Right) {
                GameTimer.Enabled = true;
                bkgrTimer.Enabled=true;
                MoveTimer.Enabled = true;
                flagright = 1;
            }
            if (e.KeyCode == Keys.Q) {
                skillQ.Enabled = true;
                // speedup receives the current speed and returns the new one; skillQ_Tick later
                // restores 3.
                speed = mainCharacter.speedup(speed);
                sq.Visible = false;
            }
            if (e.KeyCode == Keys.W) {
                // A barrier is placed only while GetSkillW() is positive; it appears 10 px left of
                // and 15 px below the player and lasts 300 repaints.
                if (mainCharacter.GetSkillW() > 0) {
                    mainCharacter.UseSkillW();
                    Barrier new_barrier = new Barrier(mainCharacter.skill_barrier, (mainCharacter.posX - 10), (mainCharacter.posY + 15), 40, 40, 0, 0, 0);
                    new_barrier.setSurviveTime(300);
                }
                // The icon hides on any W press, even when no barrier was placed.
                sw.Visible = false;
            }
            if (e.KeyCode == Keys.E) {
                se.Visible = false;
                mainCharacter.boom(CollisionBullets, enemies,bullets);
            }
            if (e.KeyCode == Keys.R) {
                sr.Visible = false;
                mainCharacter.Ult(CollisionBullets, enemies);
            }
            if (e.KeyCode == Keys.A) {
                ShootTimer.Enabled = true;
                shoot = true;
            }
            if (e.KeyCode == Keys.Z) {
                // Z calls the spawner directly, once per press.
                enemycount_Tick(sender, e);
            }
            if (e.KeyCode == Keys.V) {
                // V, F and G each place a drop of type 2, 1 or 3 at (50, 50).
                new Drop(drops, 50, 50, 50, 50, 10, 2);
            }
            if (e.KeyCode == Keys.F) {
                new Drop(drops, 50, 50, 50, 50, 10, 1);
            }
            if (e.KeyCode == Keys.G) {
                new Drop(drops, 50, 50, 50, 50, 10, 3);
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up) {
                // The flag is cleared but MoveTimer keeps running until no direction is held.
                movecount = 1;
                flagup = 0;
            }
            if (e.KeyCode == Keys.Down) {
                movecount = 1;
                flagdown = 0;
            }
            if (e.KeyCode == Keys.Left) {
                movecount = 1;
                flagleft = 0;
            }
            if (e.KeyCode == Keys.Right) {
                movecount = 1;
                flagright = 0;
            }
            if (e.KeyCode == Keys.A) {
                ShootTimer.Enabled = false;
                // Resetting the frame makes the next shot start its animation at frame 0.
                FeiJaiindex = 0;
                shoot = false;
            }
            if (e.KeyCode == Keys.Z) {
                enemycount.Enabled = false;
            }
            // MoveTimer stops only when no direction flag is set.
            if (flagdown <= 0 && flagleft <= 0 && flagright <= 0 && flagup <= 0) {
                MoveTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the container that owns every timer and image list made in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: CollisionDetect, Boarder, BulletTimer, DropTimer, portal and FeiJaiTimer
        /// start enabled at 30 ms and enemy at the default 100 ms. GameTimer (1000 ms), bkgrTimer
        /// (200 ms) and MoveTimer (8 ms) wait for an arrow key, and both boss timers start at 8000
        /// ms. DoubleBuffered is set so the per-frame repaint draws off-screen first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.FeiJaiTimer = new System.Windows.Forms.Timer(this.components);
            this.ShootTimer = new System.Windows.Forms.Timer(this.components);
            this.bulletsimage = new System.Windows.Forms.ImageList(this.components);
            this.BulletTimer = new System.Windows.Forms.Timer(this.components);
            this.MoveTimer = new System.Windows.Forms.Timer(this.components);
            this.enemy = new System.Windows.Forms.Timer(this.components);
            this.EnemyImage = new System.Windows.Forms.ImageList(this.components);
            this.bkgrTimer = new System.Windows.Forms.Timer(this.components);
            this.enemycount = new System.Windows.Forms.Timer(this.components);
            this.DropTimer = new System.Windows.Forms.Timer(this.components);
            this.enemybulletsimage = new System.Windows.Forms.ImageList(this.components);
            this.BossSkillTimer = new System.Windows.Forms.Timer(this.components);
            this.BossTimer = new System.Windows.Forms.Timer(this.components);
            this.GameTimer = new System.Windows.Forms.Timer(this.components);
            this.CollisionDetect = new System.Windows.Forms.Timer(this.components);
            this.Boarder = new System.Windows.Forms.Timer(this.components);
            this.DropImage = new System.Windows.Forms.ImageList(this.components);
            this.skillQ = new System.Windows.Forms.Timer(this.components);
            this.portal = new System.Windows.Forms.Timer(this.components);
            this.PortalImage = new System.Windows.Forms.ImageList(this.components);
            this.FeiJai = new System.Windows.Forms.ImageList(this.components);
            this.Invincible = new System.Windows.Forms.Timer(this.components);
            this.barriersimage = new System.Windows.Forms.ImageList(this.components);
            this.bossPicture = new System.Windows.Forms.ImageList(this.components);
            this.bossIcon = new System.Windows.Forms.PictureBox();
            this.bossLife = new System.Windows.Forms.PictureBox();
            this.se = new System.Windows.Forms.PictureBox();
            this.sr = new System.Windows.Forms.PictureBox();
            this.p5 = new System.Windows.Forms.PictureBox();
            this.sq = new System.Windows.Forms.PictureBox();
            this.sw = new System.Windows.Forms.PictureBox();
            this.p4 = new System.Windows.Forms.PictureBox();
            this.p3 = new System.Windows.Forms.PictureBox();
            this.l5 = new System.Windows.Forms.PictureBox();
            this.p2 = new System.Windows.Forms.PictureBox();
            this.l1 = new System.Windows.Forms.PictureBox();
            this.l2 = new System.Windows.Forms.PictureBox();
            this.l3 = new System.Windows.Forms.PictureBox();
            this.l4 = new System.Windows.Forms.PictureBox();
            this.score_3 = new System.Windows.Forms.PictureBox();
            this.score_2 = new System.Windows.Forms.PictureBox();
            this.score_1 = new System.Windows.Forms.PictureBox();
            this.score_0 = new System.Windows.Forms.PictureBox();
            this.p1 = new System.Windows.Forms.PictureBox();
            this.score_4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.InvincibleImage = new System.Windows.Forms.ImageList(this.components);
            this.Numbers = new System.Windows.Forms.ImageList(this.components);
            this.SkillName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bossIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bossLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.se)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FeiJaiTimer
            // 
            this.FeiJaiTimer.Enabled = true;
            this.FeiJaiTimer.Interval = 30;
            this.FeiJaiTimer.Tick += new System.EventHandler(this.FeiJaiTimer_Tick);
            // 
            // ShootTimer
            // 
            this.ShootTimer.Tick += new System.EventHandler(this.ShootTimerTick);
            // 
            // bulletsimage
            // 
            this.bulletsimage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("bulletsimage.ImageStream")));
            this.bulletsimage.TransparentColor = System.Drawing.Color.Transparent;
            this.bulletsimage.Images.SetKeyName(0, "s1.png");
            // 
            // BulletTimer
            // 
            this.BulletTimer.Enabled = true;
            this.BulletTimer.Interval = 30;
            this.BulletTimer.Tick += new System.EventHandler(this.BulletTimer_Tick);
            // 
            // MoveTimer
            // 
            this.MoveTimer.Interval = 8;
            this.MoveTimer.Tick += new System.EventHandler(this.MoveTimer_Tick);
            // 
            // enemy
            // 
            this.enemy.Enabled = true;
            this.enemy.Tick += new System.EventHandler(this.enemyTimer);
            // 
            // EnemyImage
            // 
            this.EnemyImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EnemyImage.ImageStream")));
            this.EnemyImage.TransparentColor = System.Drawing.Color.Transparent;
            this.EnemyImage.Images.SetKeyName(0, "1557906274383.jpg");
            this.EnemyImage.Images.SetKeyName(1, "boss1.PNG");
            // 
            // bkgrTimer
            // 
            this.bkgrTimer.Interval = 200;
            this.bkgrTimer.Tick += new System.EventHandler(this.bkgrTimer_Tick);
            // 
            // enemycount
            // 
            this.enemycount.Interval = 500;
            this.enemycount.Tick += new System.EventHandler(this.enemycount_Tick);
            // 
            // DropTimer
            // 
            this.DropTimer.Enabled = true;
            this.DropTimer.Interval = 30;
            this.DropTimer.Tick += new System.EventHandler(this.DropTimer_Tick);
            // 
            // enemybulletsimage
            // 
            this.enemybulletsimage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("enemybulletsimage.ImageStream")));
            this.enemybulletsimage.TransparentColor = System.Drawing.Color.Transparent;
            this.enemybulletsimage.Images.SetKeyName(0, "blue.png");
            this.enemybulletsimage.Images.SetKeyName(1, "yellow.png");
            this.enemybulletsimage.Images.SetKeyName(2, "子彈1.png");
            this.enemybulletsimage.Images.SetKeyName(3, "子彈2.png");
            // 
            // BossSkillTimer
            // 
            this.BossSkillTimer.Interval = 8000;
            this.BossSkillTimer.Tick += new System.EventHandler(this.BossSkillTimer_tick);
            // 
            // BossTimer
            // 
            this.BossTimer.Interval = 8000;
            this.BossTimer.Tick += new System.EventHandler(this.BossTimer_Tick);
            // 
            // GameTimer
            // 
            this.GameTimer.Interval = 1000;
            this.GameTimer.Tick += new System.EventHandler(this.GameTimer_Tick);
            // 
            // CollisionDetect
            // 
            this.CollisionDetect.Enabled = true;
            this.CollisionDetect.Interval = 30;
            this.CollisionDetect.Tick += new System.EventHandler(this.CollisionDetect_Tick);
            // 
            // Boarder
            // 
            this.Boarder.Enabled = true;
            this.Boarder.Interval = 30;
            this.Boarder.Tick += new System.EventHandler(this.Boarder_Tick);
            // 
            // DropImage
            // 
            this.DropImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DropImage.ImageStream")));
            this.DropImage.TransparentColor = System.Drawing.Color.Transparent;
            this.DropImage.Images.SetKeyName(0, "points.png");
            this.DropImage.Images.SetKeyName(1, "power.png");
            this.DropImage.Images.SetKeyName(2, "random.png");
            this.DropImage.Images.SetKeyName(3, "circle.png");
            this.DropImage.Images.SetKeyName(4, "1up.png");
            // 
            // skillQ
            // 
            this.skillQ.Interval = 1000;
            this.skillQ.Tick += new System.EventHandler(this.skillQ_Tick);
            // 
            // portal
            // 
            this.portal.Enabled = true;
            this.portal.Interval = 30;
            this.portal.Tick += new System.EventHandler(this.portal_Tick);
            // 
            // PortalImage
            // 
            this.PortalImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PortalImage.ImageStream")));
            this.PortalImage.TransparentColor = System.Drawing.Color.Transparent;
            this.PortalImage.Images.SetKeyName(0, "portal.png");
            // 
            // FeiJai
            // 
            this.FeiJai.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("FeiJai.ImageStream")));
            this.FeiJai.TransparentColor = System.Drawing.Color.Transparent;
            this.FeiJai.Images.SetKeyName(0, "f1.png");
            this.FeiJai.Images.SetKeyName(1, "f2.png");
            this.FeiJai.Images.SetKeyName(2, "f3.png");
            // 
            // Invincible
            // 
            this.Invincible.Interval = 3000;
            this.Invincible.Tick += new System.EventHandler(this.Invincible_Tick);
            // 
            // barriersimage
            // 
            this.barriersimage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("barriersimage.ImageStream")));
            this.barriersimage.TransparentColor = System.Drawing.Color.Transparent;
            this.barriersimage.Images.SetKeyName(0, "BigRed6.png");
            // 
            // bossPicture
            // 
            this.bossPicture.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("bossPicture.ImageStream")));
            this.bossPicture.TransparentColor = System.Drawing.Color.Transparent;
            this.bossPicture.Images.SetKeyName(0, "boss1.PNG");
            this.bossPicture.Images.SetKeyName(1, "bear.jpg");
            this.bossPicture.Images.SetKeyName(2, "principal.jpg");
            // 
            // bossIcon
            // 
            this.bossIcon.Location = new System.Drawing.Point(0, 0);
            this.bossIcon.Name = "bossIcon";
            this.bossIcon.Size = new System.Drawing.Size(45, 45);
            this.bossIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bossIcon.TabIndex = 22;
            this.bossIcon.TabStop = false;
            this.bossIcon.Visible = false;
            // 
            // bossLife
            // 
            this.bossLife.Image = global::OOPs.Properties.Resources.bossLife;
            this.bossLife.Location = new System.Drawing.Point(45, 0);
            this.bossLife.Name = "bossLife";
            this.bossLife.Size = new System.Drawing.Size(555, 10);
            this.bossLife.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bossLife.TabIndex = 21;
            this.bossLife.TabStop = false;
            this.bossLife.Visible = false;
            // 
            // se
            // 
            this.se.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.se.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.se.Image = ((System.Drawing.Image)(resources.GetObject("se.Image")));
            this.se.Location = new System.Drawing.Point(835, 223);
            this.se.Name = "se";
            this.se.Size = new System.Drawing.Size(42, 53);
            this.se.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.se.TabIndex = 20;
            this.se.TabStop = false;
            // 
            // sr
            // 
            this.sr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.sr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sr.Image = ((System.Drawing.Image)(resources.GetObject("sr.Image")));
            this.sr.Location = new System.Drawing.Point(883, 223);
            this.sr.Name = "sr";
            this.sr.Size = new System.Drawing.Size(42, 53);
            this.sr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sr.TabIndex = 19;
            this.sr.TabStop = false;
            // 
            // p5
            // 
            this.p5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.p5.Image = ((System.Drawing.Image)(resources.GetObject("p5.Image")));
            this.p5.Location = new System.Drawing.Point(911, 164);
            this.p5.Name = "p5";
            this.p5.Size = new System.Drawing.Size(42, 53);
            this.p5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p5.TabIndex = 18;
            this.p5.TabStop = false;
            this.p5.Visible = false;
            // 
            // sq
            // 
            this.sq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.sq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sq.Cursor = System.Windows.Forms.Cursors.No;
            this.sq.Image = ((System.Drawing.Image)(resources.GetObject("sq.Image")));
            this.sq.Location = new System.Drawing.Point(739, 223);
            this.sq.Name = "sq";
            this.sq.Size = new System.Drawing.Size(42, 53);
            this.sq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sq.TabIndex = 17;
            this.sq.TabStop = false;
            // 
            // sw
            // 
            this.sw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.sw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sw.Image = ((System.Drawing.Image)(resources.GetObject("sw.Image")));
            this.sw.Location = new System.Drawing.Point(787, 223);
            this.sw.Name = "sw";
            this.sw.Size = new System.Drawing.Size(42, 53);
            this.sw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sw.TabIndex = 16;
            this.sw.TabStop = false;
            // 
            // p4
            // 
            this.p4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.p4.Image = ((System.Drawing.Image)(resources.GetObject("p4.Image")));
            this.p4.Location = new System.Drawing.Point(863, 164);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(42, 53);
            this.p4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p4.TabIndex = 15;
            this.p4.TabStop = false;
            this.p4.Visible = false;
            // 
            // p3
            // 
            this.p3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.p3.Image = ((System.Drawing.Image)(resources.GetObject("p3.Image")));
            this.p3.Location = new System.Drawing.Point(815, 164);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(42, 53);
            this.p3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p3.TabIndex = 14;
            this.p3.TabStop = false;
            this.p3.Visible = false;
            // 
            // l5
            // 
            this.l5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.l5.Image = ((System.Drawing.Image)(resources.GetObject("l5.Image")));
            this.l5.Location = new System.Drawing.Point(911, 93);
            this.l5.Name = "l5";
            this.l5.Size = new System.Drawing.Size(42, 53);
            this.l5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.l5.TabIndex = 13;
            this.l5.TabStop = false;
            this.l5.Visible = false;
            // 
            // p2
            // 
            this.p2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.p2.Image = ((System.Drawing.Image)(resources.GetObject("p2.Image")));
            this.p2.Location = new System.Drawing.Point(767, 164);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(42, 53);
            this.p2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p2.TabIndex = 12;
            this.p2.TabStop = false;
            this.p2.Visible = false;
            // 
            // l1
            // 
            this.l1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.l1.Image = ((System.Drawing.Image)(resources.GetObject("l1.Image")));
            this.l1.Location = new System.Drawing.Point(719, 93);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(42, 53);
            this.l1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.l1.TabIndex = 11;
            this.l1.TabStop = false;
            this.l1.UseWaitCursor = true;
            this.l1.Visible = false;
            // 
            // l2
            // 
            this.l2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.l2.Image = ((System.Drawing.Image)(resources.GetObject("l2.Image")));
            this.l2.Location = new System.Drawing.Point(767, 93);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(42, 53);
            this.l2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.l2.TabIndex = 10;
            this.l2.TabStop = false;
            this.l2.Visible = false;
            // 
            // l3
            // 
            this.l3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.l3.Image = ((System.Drawing.Image)(resources.GetObject("l3.Image")));
            this.l3.Location = new System.Drawing.Point(815, 93);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(42, 53);
            this.l3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.l3.TabIndex = 9;
            this.l3.TabStop = false;
            this.l3.UseWaitCursor = true;
            this.l3.Visible = false;
            // 
            // l4
            // 
            this.l4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.l4.Image = ((System.Drawing.Image)(resources.GetObject("l4.Image")));
            this.l4.Location = new System.Drawing.Point(863, 93);
            this.l4.Name = "l4";
            this.l4.Size = new System.Drawing.Size(42, 53);
            this.l4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.l4.TabIndex = 8;
            this.l4.TabStop = false;
            this.l4.Visible = false;
            // 
            // score_3
            // 
            this.score_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.score_3.Location = new System.Drawing.Point(767, 24);
            this.score_3.Name = "score_3";
            this.score_3.Size = new System.Drawing.Size(42, 53);
            this.score_3.TabIndex = 7;
            this.score_3.TabStop = false;
            // 
            // score_2
            // 
            this.score_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.score_2.Location = new System.Drawing.Point(815, 24);
            this.score_2.Name = "score_2";
            this.score_2.Size = new System.Drawing.Size(42, 53);
            this.score_2.TabIndex = 6;
            this.score_2.TabStop = false;
            // 
            // score_1
            // 
            this.score_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.score_1.Location = new System.Drawing.Point(863, 24);
            this.score_1.Name = "score_1";
            this.score_1.Size = new System.Drawing.Size(42, 53);
            this.score_1.TabIndex = 5;
            this.score_1.TabStop = false;
            // 
            // score_0
            // 
            this.score_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.score_0.Location = new System.Drawing.Point(911, 24);
            this.score_0.Name = "score_0";
            this.score_0.Size = new System.Drawing.Size(42, 53);
            this.score_0.TabIndex = 4;
            this.score_0.TabStop = false;
            // 
            // p1
            // 
            this.p1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.p1.Image = ((System.Drawing.Image)(resources.GetObject("p1.Image")));
            this.p1.Location = new System.Drawing.Point(719, 164);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(42, 53);
            this.p1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.p1.TabIndex = 3;
            this.p1.TabStop = false;
            this.p1.Visible = false;
            // 
            // score_4
            // 
            this.score_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.score_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.score_4.Location = new System.Drawing.Point(719, 24);
            this.score_4.Name = "score_4";
            this.score_4.Size = new System.Drawing.Size(42, 53);
            this.score_4.TabIndex = 2;
            this.score_4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(597, -2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(400, 800);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-1, -2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 800);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // InvincibleImage
            // 
            this.InvincibleImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("InvincibleImage.ImageStream")));
            this.InvincibleImage.TransparentColor = System.Drawing.Color.Transparent;
            this.InvincibleImage.Images.SetKeyName(0, "f1.png");
            this.InvincibleImage.Images.SetKeyName(1, "透明50%.png");
            this.InvincibleImage.Images.SetKeyName(2, "透明75%.png");
            // 
            // Numbers
            // 
            this.Numbers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Numbers.ImageStream")));
            this.Numbers.TransparentColor = System.Drawing.Color.Transparent;
            this.Numbers.Images.SetKeyName(0, "0.png");
            this.Numbers.Images.SetKeyName(1, "1.png");
            this.Numbers.Images.SetKeyName(2, "2.png");
            this.Numbers.Images.SetKeyName(3, "3.png");
            this.Numbers.Images.SetKeyName(4, "4.png");
            this.Numbers.Images.SetKeyName(5, "5.png");
            this.Numbers.Images.SetKeyName(6, "6.png");
            this.Numbers.Images.SetKeyName(7, "7.png");
            this.Numbers.Images.SetKeyName(8, "8.png");
            this.Numbers.Images.SetKeyName(9, "9.png");
            // 
            // SkillName
            // 
            this.SkillName.BackColor = System.Drawing.Color.Transparent;
            this.SkillName.Font = new System.Drawing.Font("微軟正黑體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.SkillName.ForeColor = System.Drawing.Color.White;
            this.SkillName.Location = new System.Drawing.Point(278, 15);
            this.SkillName.Name = "SkillName";
            this.SkillName.Size = new System.Drawing.Size(313, 30);
            this.SkillName.TabIndex = 23;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(982, 753);
            this.Controls.Add(this.SkillName);
            this.Controls.Add(this.bossIcon);
            this.Controls.Add(this.bossLife);
            this.Controls.Add(this.se);
            this.Controls.Add(this.sr);
            this.Controls.Add(this.p5);
            this.Controls.Add(this.sq);
            this.Controls.Add(this.sw);
            this.Controls.Add(this.p4);
            this.Controls.Add(this.p3);
            this.Controls.Add(this.l5);
            this.Controls.Add(this.p2);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.l2);
            this.Controls.Add(this.l3);
            this.Controls.Add(this.l4);
            this.Controls.Add(this.score_3);
            this.Controls.Add(this.score_2);
            this.Controls.Add(this.score_1);
            this.Controls.Add(this.score_0);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.score_4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.bossIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bossLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.se)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.score_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
