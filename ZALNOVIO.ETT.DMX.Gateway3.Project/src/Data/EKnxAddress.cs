/*
 * Pairs a 16-bit KNX address with an untyped attached object.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EKnxAddress
  {
    public ushort Address { get; set; }

    public object KnxAddressDataObject { get; set; }
  }
}
