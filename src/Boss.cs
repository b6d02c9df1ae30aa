/*
 * Drives the boss: its hit points, its movement patterns and a set of attack patterns that spawn
 * bullets and barriers. Most attacks create bullets in tmplist through the Bullet constructor,
 * then append them all to the caller's enemy list and clear tmplist; others construct straight
 * into the caller's list. Barrier attacks likewise stage barriers in barrierlist before copying
 * them to the live list, and the matching tick method (BlocksTick or BigTwirl) must be called each
 * tick to fire and age them. The count_for_* fields are per-pattern tick counters that time and
 * angle successive volleys, and Collition applies player hits and awards score.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OOPs
{
    class Boss : Flying_objects
    {
        /// <summary>
        /// Steps left before Move stops the boss.
        /// </summary>
        public int move_times;
        public int Hp;
        public int MaxHp;
        public List<Bullet> tmplist;
        public List<Barrier> barrierlist;
        /// <summary>
        /// Running angle in radians for Shoot_Like_Fan, advanced 12° per call.
        /// </summary>
        public double angle_for_sun;
        public int count_for_sun;
        public int direction_for_sun;
        /// <summary>
        /// Heading in radians for Move_Like_Star, turned 144° every 20 calls.
        /// </summary>
        public double angle_for_star;
        public int count_for_star;
        public int count_for_block;
        public int count_for_twirl;
        public int count_for_rain;
        public int count_for_spike;
        public int count_for_shattered;
        public Boss(List<Boss> bosslist, int x, int y, int w, int h, int hp)
        {
            posX = x;
            posY = y;
            width = w;
            height = h;
            middleX = posX + width / 2;
            middleY = posY + height / 2;
            Hp = hp;
            // MaxHp keeps the starting value as the denominator for HpPercentage.
            MaxHp = Hp;
            move_angle = 0;
            move_speed = 5;
            angle_for_sun = 0;
            count_for_sun = 0;
            direction_for_sun = 1;
            angle_for_star = 0;
            count_for_star = 0;
            count_for_block = 0;
            count_for_twirl = 0;
            count_for_rain = 0;
            count_for_shattered = 0;
            tmplist = new List<Bullet>();
            barrierlist = new List<Barrier>();
            bosslist.Add(this);

        }

        public void Generate_Move_Variables()//Make a initial speed and angle
        {
            Random rnd = new Random();
            // Range 0 to 3; with Move's countdown the boss takes move_times + 1 steps, e.g. 2
            // gives three steps before stopping.
            move_times = rnd.Next(4);
            // A whole number of degrees from 0 to 359, converted to radians.
            move_angle = (Math.PI * rnd.Next(0, 360)) / 180;//Angle of move
            move_speed = 5;           
        }
        public void Move()
        {
            // Each step is rounded to whole pixels, so speed 5 at 45° moves 4 px on each axis
            // (3.54 rounds to 4).
            posX += Convert.ToInt32(move_speed * Math.Cos(move_angle));
            posY += Convert.ToInt32(move_speed * Math.Sin(move_angle));
            updateObjectsMiddle();
            // The call that finds move_times at 0 still moves, then sets speed 0, so later calls
            // stay put until Generate_Move_Variables runs again.
            if (move_times > 0)
                move_times--;
            else if (move_times == 0)
                move_speed = 0;
        }
        public void Advance_shoot1(List<Bullet> enemy_bullets)
        {
            // One type-5 bullet from the middle; its figure-eight motion and child spawning are
            // handled in Bullet.move.
            new Bullet(tmplist, middleX, middleY, 5, 0, 1, 5,1);//Center
            enemy_bullets.AddRange(tmplist);
            tmplist.Clear();
        }
        public void Advance_shoot2(List<Bullet> enemy_bullets)
        {
            // One type-3 bullet from the middle, which traces a three-petal curve and drops
            // children.
            new Bullet(tmplist, middleX, middleY, 5, 0, 1, 3,1);
            enemy_bullets.AddRange(tmplist);
            tmplist.Clear();
        }
        public void Normal_Shoot1(List<Bullet> enemy_bullets, MainCharacter Main)
        {
            int speed = 5;
            // Aimed from the boss's top-left corner at the character's top-left corner.
            double angle = LockOnMainCharacter(Main);
            for (int i = 0; i < 5; i++)
            {
                // Five bullets in a row from posX-20 to posX+20 in 10 px steps, all sharing the
                // same aim.
                new Bullet(tmplist, posX - 20 + 10 * i, posY, speed, angle, 1, 0,0);
            }
            enemy_bullets.AddRange(tmplist);
            tmplist.Clear();
        }
        public void Shoot_Like_Fan(List<Bullet> enemy_bullets)
        {
            count_for_sun++;
            // angle_for_sun grows 2° before each bullet, so bullet i leaves at base + 2° + 62°·i;
            // consecutive bullets are 62° apart, colors alternate, and the fan turns 12° per call.
            for (int i = 0; i < 6; i++)
            {
                angle_for_sun += 2 * Math.PI / 180;
                new Bullet(tmplist, middleX, middleY, 3, angle_for_sun + (2 * Math.PI / 6) * i,1, 0,i%2);
            }
            // Every 50th call also adds two full rings of 24: a fast type-0 ring at speed 10 and a
            // type-6 ring that surges, stalls and reverses.
            if ((count_for_sun % 50) == 0)
            {
                Shoot_Circle_Bullets(24, 10);
                Shoot_Backward_Bullets(24, 10);
            }
            enemy_bullets.AddRange(tmplist);
            tmplist.Clear();

        }
        public void Move_Like_Star(List<Bullet> enemy_bullets)
        {
            // count_for_star starts at 0, so the first call turns at once; turning -144° every 20
            // steps of 5 px traces a five-pointed star with sides of about 100 px.
            if ((count_for_star % 20) == 0)
                angle_for_star -= 4 * Math.PI / 5;
            posX += Convert.ToInt32(5 * Math.Cos(angle_for_star));
            posY += Convert.ToInt32(5 * Math.Sin(angle_for_star));
            updateObjectsMiddle();
            // On even counts a type-11 bullet leaves at -36° times the count, so successive ones
            // step around the circle; each later bursts into ten.
            if (count_for_star % 2 == 0)
            {
                double tmp_theta = -(Math.PI / 5) * count_for_star;
                new Bullet(tmplist, middleX, middleY, 5, tmp_theta, 1, 11,1);
            }
            enemy_bullets.AddRange(tmplist);
            tmplist.Clear();
            count_for_star += 1;
        }
        public void setBlocks(List<Barrier> barriers)
        {
            for(int i = 0; i < 5; i++)
            {
                // Five barriers down the left edge, x 0 and y 80 to 480 in 100 px steps, firing
                // right; barrierlist is empty here, so index i is the barrier just made.
                new Barrier(barrierlist, 0, 80 + 100 * i, 40, 40, 0, 0, 0);
                barrierlist[i].setShootInterval(1);
                barrierlist[i].setSurviveTime(500);
                barrierlist[i].setShootAngle(0);
                barrierlist[i].setShootType(0);
                barrierlist[i].setBulletColor(0);
            }
            // Copy to the live list, then clear so the next loop again indexes from 0.
            barriers.AddRange(barrierlist);
            barrierlist.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Four barriers along the top edge, x 80 to 380, firing down (π/2) in color 1.
                new Barrier(barrierlist, 80 + 100 * i, 0, 40, 40, 0, 0, 0);
                barrierlist[i].setShootInterval(1);
                barrierlist[i].setSurviveTime(500);
                barrierlist[i].setShootAngle(Math.PI/2);
                barrierlist[i].setShootType(0);
                barrierlist[i].setBulletColor(1);
            }
            barriers.AddRange(barrierlist);
            barrierlist.Clear();
        }
        public void BlocksTick(List<Barrier> barriers, List<Bullet> enemy_bullets)//時鐘
        {
            count_for_block++;
            for (int i = 0; i < barriers.Count(); i++)
            {
                // With interval 1 the count reaches 1 every tick, so each barrier fires every tick
                // and Shoot resets it to 0; bullets move at speed 3.
                barriers[i].shoot_count++;
                if (barriers[i].shoot_count == barriers[i].shoot_interval)
                    barriers[i].Shoot(enemy_bullets, 3);
                // Aging happens here; isReadyToShoot is not used on this path.
                barriers[i].survive_time--;
            }
        }
        public void setBigTwirl(List<Barrier> barriers)
        {
            Random rnd = new Random();
            // Random position x 100–349, y 200–399 for each of two type-4 barriers; type 4 has no
            // reaction case in collision.
            int tmpX = rnd.Next(100, 350);
            int tmpY = rnd.Next(200, 400);
            new Barrier(barrierlist, tmpX, tmpY, 40, 40, 0, 0, 4);
            barrierlist[0].setShootInterval(1);
            barrierlist[0].setShootAngle(0);
            barrierlist[0].setSurviveTime(500);
            barrierlist[0].setShootType(0);
            // CanHit false lets enemy bullets pass instead of being absorbed.
            barrierlist[0].CanHit = false;
            barrierlist[0].setBulletColor(0);
                
            tmpX = rnd.Next(100, 350);
            tmpY = rnd.Next(200, 400);
            new Barrier(barrierlist, tmpX, tmpY, 40, 40, 0, 0, 4);
            barrierlist[1].setShootInterval(1);
            barrierlist[1].setShootAngle(0);
            barrierlist[1].setSurviveTime(500);
            barrierlist[1].setShootType(0);
            barrierlist[1].CanHit = false;
            barrierlist[1].setBulletColor(1);

            barriers.AddRange(barrierlist);
            barrierlist.Clear();
        }
        public void BigTwirl(List<Barrier> barriers, List<Bullet> enemy_bullets)
        {
            count_for_twirl++;
            for (int i = 0; i<barriers.Count();i++)
            {
                barriers[i].shoot_count++;
                // Index 0 turns +30° per tick and index 1 turns -30°, so the pair spin in opposite
                // directions; this relies on the two twirl barriers sitting at indices 0 and 1 of
                // the list passed in.
                if (i == 0)
                    barriers[0].setShootAngle((Math.PI / 6) * count_for_twirl);
                else
                    barriers[1].setShootAngle((Math.PI / 6) * count_for_twirl * -1);
                if (barriers[i].shoot_count == barriers[i].shoot_interval)
                    barriers[i].Shoot(enemy_bullets, 3);
                barriers[i].survive_time--;
                
            } 
        }
        public void Raining(List<Bullet> enemy_bullets)
        {
            count_for_rain++;
            Random rnd = new Random();
            // Random x 100–349 near the top, y 0–19; a type-9 bullet falls straight down at speed
            // 3 and bursts after a random delay.
            double X = rnd.Next(100, 350);
            double Y = rnd.Next(0, 20);
            new Bullet(enemy_bullets, X, Y, 3, Math.PI/2, 1, 9,0);
        }
        public void Spike(List<Bullet> enemy_bullets)
        {
            count_for_spike++;
            // Two type-12 bullets go left and right, then turn toward the character after 30
            // ticks.
            new Bullet(enemy_bullets, middleX,middleY, 3, 0, 1, 12,0);
            new Bullet(enemy_bullets, middleX, middleY, 3, Math.PI, 1, 12,1);
        }
        public void Shattered(List<Bullet> enemy_bullets, MainCharacter main)
        {
            Random rnd = new Random();
            count_for_shattered++;
            // Random spot in a 400 by 600 area; a type-13 bullet waits 30 ticks, then aims at the
            // character at speed 10.
            int tmpX = rnd.Next(0, 400);
            int tmpY = rnd.Next(0, 600);
            
            new Bullet(enemy_bullets, tmpX, tmpY, 10, 0, 1, 13,1);
        }
        public double LockOnMainCharacter(MainCharacter main)
        {
            // Atan2 covers the full -π to π range, so any relative position yields a heading; both
            // ends use top-left corners.
            return Math.Atan2(main.posY - posY, main.posX - posX);
        }

        void Shoot_Circle_Bullets(int number_of_bullets, double speed)
        {
            for (int i = 0; i < number_of_bullets; i++)
            {
                // number_of_bullets / 2 is integer division, so 24 gives steps of π/12 (15°)
                // covering the full circle; an odd count such as 25 still uses 15° steps and
                // spreads past one turn.
                double theta = (Math.PI / (number_of_bullets / 2)) * i;
                new Bullet(tmplist, middleX, middleY, speed, theta, 1, 0,1);
            }
        }
        void Shoot_Backward_Bullets(int number_of_bullets, double speed)
        {
            for (int i = 0; i < number_of_bullets; i++)
            {
                double theta = (Math.PI / (number_of_bullets / 2)) * i;
                new Bullet(tmplist, middleX, middleY, speed, theta, 1, 6,0);//Backward

            }
        }
        void Shoot_Ellipse_Bullets(int number_of_bullets, double speed)
        {
            for (int i = 0; i < number_of_bullets; i++)
            {
                double theta = (Math.PI / (number_of_bullets / 2)) * i;
                // Speed is scaled by sqrt((16cos²θ + 9sin²θ)/5): about 1.79 times at θ = 0 and
                // 1.34 times at θ = π/2, giving an oval spread launched from the top-left corner.
                new Bullet(tmplist, posX, posY, Math.Abs(speed * (Math.Sqrt(((16 * Math.Cos(theta) * Math.Cos(theta)) + (9 * Math.Sin(theta) * Math.Sin(theta))) / 5))), theta, 1, 0,0);

            }
        }
        public void Collition(List<Bullet> bullets, MainCharacter main)
        {
            for(int i = 0; i < bullets.Count(); i++)
            {
                // Axis-aligned box overlap with strict inequalities, so boxes that only touch
                // edges do not count.
                if (bullets[i].posX + bullets[i].width > posX && posX + width > bullets[i].posX && bullets[i].posY + bullets[i].height > posY && posY + height > bullets[i].posY)
                {
                    // Each hit subtracts the bullet's damage and awards main.f1.hitPoint score.
                    Damaged(bullets[i].getDamage());
                    main.getScore(main.f1.hitPoint);
                    bullets.RemoveAt(i);
                    // Step back so the bullet moved into slot i by RemoveAt is still checked.
                    i--;
                }
            }
        }
        public double HpPercentage()
        {
            // Converted to double to avoid integer division, e.g. 250 of 1000 gives 0.25; Damaged
            // does not clamp, so the result can fall below 0.
            return Convert.ToDouble(Hp) / Convert.ToDouble(MaxHp);
        }
        public void Damaged(int damage)
        {
            Hp -= damage;
        }
        public bool isDead()
        {
            // Hp of exactly 0 still counts as alive; only a negative value ends the boss.
            if (Hp < 0)
                return true;
            return false;
        }
    }
}
