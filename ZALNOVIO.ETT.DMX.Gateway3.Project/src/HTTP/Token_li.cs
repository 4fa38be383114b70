/*
 * Token named "li", of Inline type unless another type is given.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
  public class Token_li : Token
  {
    public Token_li(Token.Type _Type)
      : base("li", _Type)
    {
    }

    public Token_li()
      : this(Token.Type.Inline)
    {
    }
  }
}
