namespace SyriFen
{
    /// <summary>
    /// A line of the program in Window2's list
    /// </summary>
    public class Class2
    {
        public int Id { get; set; }

        /// <summary>
        /// the Persian line shown in the list
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// the robot-language line that is compiled and saved
        /// </summary>
        public string fcode { get; set; }
    }
}
