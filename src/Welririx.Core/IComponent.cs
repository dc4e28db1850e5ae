namespace Welririx.Core
{
    /// <summary>
    /// What a caller that holds a component only through an interface can do with it.
    /// </summary>
    public interface IComponent
    {
        Result Add();
        Result Update();
        Result Delete();
        Result LoadByKey();
        object GetDataValue(string name);
        Result SetDataValue(string name, object value);
    }
}
