/*
 * Shared base holding position, size, middle point and motion for every moving game object.
 */
namespace OOPs
{
    public class Flying_objects
    {
        public double middleX;
        public double middleY;
        public double posX;
        public double posY;
        public double width;
        public double height;
        public double move_speed;
        public double move_angle;

        public Flying_objects()
        { }
        public bool detect_boarder()
        {
            // True once the box lies past x 600 or y 800, or entirely left of -600 or above -800.
            if (posX > 600 || posY > 800 || posX+width < -600 || posY+height < -800)
                return true;
            else
                return false;
        }
        public void updateObjectsMiddle()
        {
            middleX = posX + width / 2;
            middleY = posY + height / 2;
        }
    }
}
