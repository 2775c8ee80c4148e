/*
 * Describes one displayable client value: label, raw value, type tag and source key.
 */
namespace MIRIVEL.Clients;
public class ClientMetaField
{
    public string Name { get; set; }
    public string Value { get; set; }
    public string Type { get; set; }
    public string Field { get; set; }
}
