/*
 * Models one bullet whose per-tick motion is chosen by shoot_type inside move, which the game
 * calls every tick. Each constructor call adds the bullet to the list given, so types that spawn
 * children pass that same live list into move. The spawn point (the middle at birth) anchors the
 * orbiting types, theta holds the heading in whole degrees for the types that use degree math, and
 * action_count with action_time times delays, pauses and bursts. Several types switch shoot_type
 * to 0 once a delay ends, becoming straight movers, and types 9 and 11 remove themselves after
 * bursting.
 */
using System;
using System.Collections.Generic;

namespace OOPs
{
    class Bullet : Flying_objects
    {
        public int bulletColor;
        public int bullet_damage;
        public int shoot_type;
        /// <summary>
        /// Heading in whole degrees rounded from radians; some types advance it themselves instead
        /// of following move_angle.
        /// </summary>
        public int theta;
        /// <summary>
        /// Starts at 10; type 6 uses it as a shrinking extra push and type 8 as the saved speed.
        /// </summary>
        double accelerate;
        /// <summary>
        /// Delay length in ticks, 20 unless a type overrides it; type 9 treats 20 as not yet
        /// randomised.
        /// </summary>
        int action_time;
        int action_count;
        public double spawn_spotX;
        public double spawn_spotY;
        public Bullet(List<Bullet> bullets, double X, double Y, double speed, double angle, int damage, int shootingtype, int bulColor)
        {
            posX = X;
            posY = Y;
            move_speed = speed;
            move_angle = angle;
            bullet_damage = damage;
            shoot_type = shootingtype;
            bulletColor = bulColor;
            action_count = 0;
            accelerate = 10;
            action_time = 20;
            
            // Every bullet is 16 by 16, the box used in the overlap tests.
            width = 16;
            height = 16;
            middleX = posX + width / 2;
            middleY = posY + height / 2;
            spawn_spotX = middleX;
            spawn_spotY = middleY;
            // e.g. angle π/2 gives theta 90.
            theta = Convert.ToInt32(angle / Math.PI * 180);
            bullets.Add(this);
        }
        public void move(List<Bullet> bullets,MainCharacter mc)//子彈移動
        {
            // This check stands apart from the chain below, so type 0 runs only this block and
            // then matches nothing in the else-if chain.
            if (shoot_type == 0)
            {
                BasicMove(move_speed, move_angle);
                SetTheta();
            }
            if (shoot_type == 1)
            {
                BasicMove(move_speed, move_angle);
                SetTheta();
            }
            else if (shoot_type == 2)
            {
                BasicMove(move_speed, move_angle);
                theta += 15;
                // Besides the straight move, x shifts by 15·cos(theta°) while theta rises 15° per
                // tick, so the bullet sways sideways.
                posX += 15 * Math.Cos(theta * Math.PI / 180);
            }
            else if (shoot_type == 3)
            {
                theta += 3;
                // Traces a three-petal rose around the spawn point: the radius is move_speed on
                // the first tick, then 100 from the next tick on.
                posX = spawn_spotX + move_speed * Math.Cos(theta * Math.PI / 180) * Math.Sin((3 * theta * Math.PI / 180));
                posY = spawn_spotY + move_speed * Math.Sin((3 * theta * Math.PI / 180)) * Math.Sin((theta * Math.PI / 180));
                move_speed = 100;
                // theta grows by 3, so it lands on multiples of 6 every other tick, each dropping
                // a type-10 bullet of damage 3 along the current theta.
                if (theta % 6 == 0)
                {
                    new Bullet(bullets, posX, posY, 2, (theta * Math.PI / 180), 3, 10,0);
                }
            }
            else if (shoot_type == 5)
            {
                // Action time 2 makes the spawning branch run every third tick (count 0 to 1 to 2,
                // then spawn and reset).
                setActionTime(2);
                theta += 3;
                // With x = cosθ·sinθ and y = sinθ this traces a figure-eight around the spawn
                // point, radius 100 after the first tick.
                posX = spawn_spotX + move_speed * Math.Cos(theta * Math.PI / 180) * Math.Sin(theta * Math.PI / 180);
                posY = spawn_spotY + move_speed * Math.Sin(theta * Math.PI / 180);
                move_speed = 100;
                if (action_count < action_time)
                    action_count++;
                else
                {
                    action_count = 0;
                    new Bullet(bullets, posX, posY, 2, theta * Math.PI / 180, 1, 10,1);
                }

            }
            else if (shoot_type == 6)
            {
                BasicMove(move_speed, move_angle);
                SetTheta();
                // On top of the straight move, an extra push of accelerate pixels along theta;
                // with speed 10, as in Boss's backward ring, net speed falls from 20 to 0 by the
                // 21st tick and then reverses.
                posX += accelerate * Math.Cos(theta * Math.PI / 180);
                posY += accelerate * Math.Sin(theta * Math.PI / 180);
                accelerate--;

            }
            else if (shoot_type == 4)
            {
                theta += 10;
                // Spiral from the spawn point: the angle is theta/4 degrees (2.5° more per tick)
                // and the radius grows by 1 each tick.
                posX = spawn_spotX + move_speed * Math.Cos((theta * Math.PI / 720));
                posY = spawn_spotY + move_speed * Math.Sin((theta * Math.PI / 720));
                move_speed += 1;

            }
            else if (shoot_type == 7)
            {
                SetTheta();
                // Pinned at the spawn spot every tick.
                posX = spawn_spotX;
                posY = spawn_spotY;
                
                
            }
            else if (shoot_type == 8)
            {
                BasicMove(move_speed, move_angle);
                SetTheta();
                // With action_time 20: ten ticks moving, ten ticks paused, then a turn.
                if (action_count < (action_time / 2))
                {
                    action_count++;
                }
                else if (action_count < action_time)
                {
                    // The speed is kept on the first paused tick, before it is set to 0.
                    if (action_count == action_time / 2)
                        accelerate = move_speed;
                    move_speed = 0;
                    action_count++;
                }
                else
                {
                    action_count = 0;
                    // Flipping accelerate's sign each cycle makes accelerate/move_speed alternate
                    // -1 and +1, so the heading turns -30°, then +30°, zigzagging at the restored
                    // speed.
                    accelerate *= -1;
                    move_speed = Math.Abs(accelerate);
                    move_angle += ((accelerate / move_speed) * (Math.PI / 6));
                }
                
            }
            else if (shoot_type == 9)
            {
                SetTheta();
                BasicMove(move_speed, move_angle);
                // action_time is 20 only before the first pass here, so this picks a one-time
                // random delay of 50–149 ticks.
                if (action_time == 20)
                {
                    Random rnd = new Random();
                    setActionTime(rnd.Next(50, 150));
                }
                if (action_count < action_time)
                {
                    action_count++;
                }
                if(action_count == action_time)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        double theta = (Math.PI / 12) * i;
                        // Burst of 24 on an ellipse: speed R runs from 4 at θ = 0 to 1 at θ = π/2,
                        // the angle is flattened by atan(¼·tanθ), and the first twelve get π
                        // added; e.g. i = 0 leaves at speed 4 heading π (left), i = 12 at speed 4
                        // heading 0.
                        double R = Math.Sqrt((16 * Math.Cos(theta) * Math.Cos(theta)) + (Math.Sin(theta) * Math.Sin(theta)));
                        double angle = Math.Atan(0.25 * (Math.Sin(theta) / Math.Cos(theta)));
                        if (i < 12)
                            angle += Math.PI;
                        new Bullet(bullets, posX, posY, R, angle, 1, 0,0);

                    }
                    action_count = 0;
                    // Removes itself from the list passed in, right after adding its children to
                    // it.
                    bullets.Remove(this);
                }
            }
            else if (shoot_type == 10)
            {
                SetTheta();
                // Holds still for 60 ticks (no BasicMove here), then becomes type 0 and flies
                // straight at its stored speed and angle.
                setActionTime(60);
                if (action_count < action_time)
                    action_count++;
                else
                {
                    shoot_type = 0;
                }
            }
            else if (shoot_type == 11)
            {
                SetTheta();
                BasicMove(move_speed, move_angle);
                // Flies straight for 60 ticks, then splits into ten type-0 bullets at 36° steps
                // and speed 5, and removes itself.
                setActionTime(60);
                if (action_count < action_time)
                    action_count++;
                else
                {
                    for (int i = 0; i < 10; i++)
                    {
                        double angle = (Math.PI / 5) * i;
                        new Bullet(bullets, posX, posY, 5, angle, 1, 0,0);
                    }
                    action_count = 0;
                    bullets.Remove(this);
                }
            }
            else if(shoot_type == 12)
            {
                SetTheta();
                setActionTime(30);
                if (action_count < action_time)
                {
                    action_count++;
                    // Moves at a fixed 3 during the wait, whatever move_speed holds.
                    BasicMove(3, move_angle);
                }
                if (action_count == action_time)
                {
                    // With the same x, aim straight down or up; otherwise aim via Atan2. Either
                    // way it then becomes a straight type-0 bullet at speed 10.
                    if (mc.posX == posX)
                        move_angle = mc.posY > posY ? Math.PI / 2 : -Math.PI / 2;
                    else
                    {
                        LockOnMainCharacter(mc);
                    }
                    shoot_type = 0;
                    move_speed = 10;
                }
            }
            else if(shoot_type == 13)
            {
                // Waits in place for 30 ticks, then aims at the character and turns into type 0,
                // keeping its own speed.
                setActionTime(30);
                if (action_count < action_time)
                {
                    action_count++;
                }
                if(action_count == action_time)
                {
                    LockOnMainCharacter(mc);
                    shoot_type = 0;
                }
                SetTheta();
            }
            // Refresh the middle after any motion so middleX and middleY track the new position.
            updateObjectsMiddle();
        }
        public void BasicMove(double speed, double angle)
        {
            posX += speed * Math.Cos(angle);
            posY += speed * Math.Sin(angle);
        }
        public int getDamage()
        {
            return bullet_damage;
        }

        public void setAccelerate(double a)
        {
            accelerate = a;
        }
        public void setActionTime(int t)
        {
            action_time = t;
        }
        public void SetTheta()
        {
            // Convert.ToInt32 rounds to nearest with ties to even, e.g. 0.7854 rad gives 45.
            theta = Convert.ToInt32(this.move_angle / Math.PI * 180);
        }
        public void LockOnMainCharacter(MainCharacter main)
        {
            // Aims from this bullet's top-left at the character's top-left; only the angle
            // changes.
            move_angle = Math.Atan2(main.posY - posY, main.posX - posX);
        }


    }
    
}
