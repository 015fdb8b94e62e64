namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
}
