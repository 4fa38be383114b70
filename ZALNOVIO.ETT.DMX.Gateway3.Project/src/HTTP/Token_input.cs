/*
 * Token named "input", of Short type unless another type is given.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
  public class Token_input : Token
  {
    public Token_input(Token.Type _Type)
      : base("input", _Type)
    {
    }

    public Token_input()
      : this(Token.Type.Short)
    {
    }
  }
}
