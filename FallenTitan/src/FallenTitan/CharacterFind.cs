namespace FallenTitan
{
    /// <summary>
    /// A monster loaded ahead of time and waiting to be claimed by getMonster; isFind marks it as
    /// handed out.
    /// </summary>
    public class CharacterFind
    {
        public Character ch;
        public bool isFind;

        public CharacterFind(Character ch, bool isFind)
        {
            this.ch = ch;
            this.isFind = isFind;
        }
    }
}
