/*
 * Plain value struct of network settings; copies share the lan_adr, netmask and gateway arrays,
 * since only their references are copied.
 */
namespace SGM130_Configurator
{
    public struct Net_config
    {
        public byte mbadr;
        public byte baudrate;
        public byte statusPorts;
        public byte conCOM2;
        public byte[] lan_adr;
        public byte[] netmask;
        public byte[] gateway;
        public int http_port;
        public int tcpport;
        public int udpport;
        public byte tcp_udp;
    }
}
