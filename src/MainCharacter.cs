using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OOPs
{
    /// <summary>
    /// The player's ship. It keeps the score, lives, shot power and the four skill charges, and
    /// shows them on Form1's side panel.
    /// </summary>
    class MainCharacter : Flying_objects
    {
        public Form1 f1;
        public int Life;
        public int power;
        public int score;
        public bool isInvincible;
        public List<Barrier> skill_barrier;
        // One charge each for the Q, W, E and R skills.
        int skillQ, skillW, skillE, skillR;

        public MainCharacter()
        {
            // Starts at the bottom middle of the field, inside MoveTimer's limits.
            width = 30;
            height = 40;
            posX = 200;
            posY = 500;
            updateObjectsMiddle();
            Life = 3;
            power = 1;
            score = 0;
            isInvincible = false;
            skill_barrier = new List<Barrier>();
            skillQ = skillW = skillE = skillR = 1;
        }
        public void getScore(int point)
        {
            score += point;
            scoreUpdate();
        }
        /// <summary>
        /// Shows the score in the five digit boxes (score[0] is the ones), and the lives and the
        /// power level as the lN and pN icons, lN visible while N is at most Life.
        /// </summary>
        public void scoreUpdate()
        {
            int rest = score;
            for (int i = 0; i < f1.score.Length; i++)
            {
                f1.score[i].Image = f1.Numbers.Images[rest % 10];
                rest /= 10;
            }
            PictureBox[] lives = { f1.l1, f1.l2, f1.l3, f1.l4, f1.l5 };
            PictureBox[] powers = { f1.p1, f1.p2, f1.p3, f1.p4, f1.p5 };
            for (int i = 0; i < lives.Length; i++)
            {
                lives[i].Visible = i < Life;
                powers[i].Visible = i < power;
            }
        }
        public void Shoot(List<Bullet> bullets)
        {
            // power bullets side by side, 10 px apart, centred on the ship's top.
            for (int i = 0; i < power; i++)
            {
                new Bullet(bullets, middleX - 8 + 10 * i - 5 * (power - 1), posY - 16, 10, -Math.PI / 2, 1, 0, 0);
            }
        }
        bool Touches(Flying_objects o)
        {
            return o.posX + o.width > posX && posX + width > o.posX && o.posY + o.height > posY && posY + height > o.posY;
        }
        void GetHit()
        {
            Life--;
            isInvincible = true;
            scoreUpdate();
        }
        public void Collition(List<Bullet> bullets, List<Bullet> enemy_bullets, List<Enemy> enemies, List<Drop> drops)
        {
            // While invincible, enemy bullets and enemies pass without cost.
            for (int i = 0; i < enemy_bullets.Count && !isInvincible; i++)
            {
                if (Touches(enemy_bullets[i]))
                {
                    GetHit();
                    enemy_bullets.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < enemies.Count && !isInvincible; i++)
            {
                if (Touches(enemies[i]))
                {
                    GetHit();
                    enemies.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < drops.Count; i++)
            {
                if (Touches(drops[i]))
                {
                    PickUp(drops[i].drop_type, bullets);
                    drops.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Acts by drop type, as DropImage names them: 0 points, 1 power, 2 random (one of the
        /// other four), 3 circle, 4 1up.
        /// </summary>
        void PickUp(int drop_type, List<Bullet> bullets)
        {
            if (drop_type == 2)
            {
                int[] others = { 0, 1, 3, 4 };
                drop_type = others[new Random().Next(others.Length)];
            }
            switch (drop_type)
            {
                case 0:
                    getScore(10);
                    break;
                case 1:
                    power = Math.Min(power + 1, 5);
                    break;
                case 3:
                    Circle(bullets);
                    break;
                case 4:
                    Life = Math.Min(Life + 1, 5);
                    break;
            }
            scoreUpdate();
        }
        void Circle(List<Bullet> bullets)
        {
            // 24 player bullets from the ship's middle, 15° apart.
            for (int i = 0; i < 24; i++)
            {
                new Bullet(bullets, middleX - 8, middleY - 8, 10, (Math.PI / 12) * i, 1, 0, 0);
            }
        }
        /// <summary>
        /// Recharges all four skills and shows their icons again.
        /// </summary>
        public void skillplus()
        {
            skillQ = skillW = skillE = skillR = 1;
            f1.sq.Visible = true;
            f1.sw.Visible = true;
            f1.se.Visible = true;
            f1.sr.Visible = true;
        }
        public int speedup(int speed)
        {
            if (skillQ == 0)
                return speed;
            skillQ--;
            // Form1's skillQ timer counts skillQtime up and puts the speed back after 4 seconds.
            f1.skillQtime = 0;
            return speed * 2;
        }
        public int GetSkillW()
        {
            return skillW;
        }
        public void UseSkillW()
        {
            skillW--;
        }
        public void boom(List<Bullet> enemy_bullets, List<Enemy> enemies, List<Bullet> bullets)
        {
            if (skillE == 0)
                return;
            skillE--;
            // Everything whose middle lies within 150 px of the ship's middle is wiped.
            enemy_bullets.RemoveAll(Near);
            getScore(f1.hitPoint * enemies.RemoveAll(Near));
            Circle(bullets);
        }
        bool Near(Flying_objects o)
        {
            double dx = o.posX + o.width / 2 - middleX;
            double dy = o.posY + o.height / 2 - middleY;
            return dx * dx + dy * dy <= 150 * 150;
        }
        public void Ult(List<Bullet> enemy_bullets, List<Enemy> enemies)
        {
            if (skillR == 0)
                return;
            skillR--;
            getScore(f1.hitPoint * enemies.Count);
            enemy_bullets.Clear();
            enemies.Clear();
        }
    }
}
