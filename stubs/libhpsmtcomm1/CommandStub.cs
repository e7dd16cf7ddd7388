// Stand-in for the maker's communication library (libhpsmtcomm1): the commands answer with the
// fields of the attached port's drivers file line (see SerialIFD.cs), in the order
// port, address, version a.b.c.d, extra, built date, motor type, encoder type, driver serial,
// motor serial, encoder serial, NV word 0xFF/0x00, NV word 0xFF/0x02 (hex) and sampling period.
using System;
using libhpsmtcomm1.ifd;

namespace libhpsmtcomm1.command
{
    public struct version_info_t
    {
        public UInt16 m_major, m_minor, m_revision, m_build, m_extra;
        public UInt32 m_built_date;
    }

    public struct type_info_t
    {
        public UInt32 m_motor, m_encoder;
    }

    public struct serial_info_t
    {
        public UInt32 m_driver, m_motor, m_encoder;
    }

    public struct buffer_cond_ex_t
    {
        public UInt32 m_sampling_period0;
    }

    public class CommandStub
    {
        private SerialIFD m_ifd;

        public void attachIFD(SerialIFD ifd)
        {
            m_ifd = ifd;
        }

        public void detachIFD()
        {
            m_ifd = null;
        }

        private string[] Answer(int addr)
        {
            if (m_ifd == null)
            {
                throw new InvalidOperationException("No SerialIFD is attached.");
            }
            return m_ifd.Answer(addr);
        }

        private static UInt32 Hex(string text)
        {
            return Convert.ToUInt32(text, 16);
        }

        public void cmd_GET_VERSION(int addr, ref version_info_t info)
        {
            string[] driver = Answer(addr);
            string[] version = driver[2].Split('.');
            info.m_major = UInt16.Parse(version[0]);
            info.m_minor = UInt16.Parse(version[1]);
            info.m_revision = UInt16.Parse(version[2]);
            info.m_build = UInt16.Parse(version[3]);
            info.m_extra = (UInt16)Hex(driver[3]);
            info.m_built_date = Hex(driver[4]);
        }

        public void cmd_GET_TYPE(int addr, ref type_info_t info)
        {
            string[] driver = Answer(addr);
            info.m_motor = Hex(driver[5]);
            info.m_encoder = Hex(driver[6]);
        }

        public void cmd_GET_SERIAL(int addr, ref serial_info_t info)
        {
            string[] driver = Answer(addr);
            info.m_driver = Hex(driver[7]);
            info.m_motor = Hex(driver[8]);
            info.m_encoder = Hex(driver[9]);
        }

        public UInt32 cmd_READ_DATA_NVMEMORY_4(int addr, UInt16 reg, UInt16 data)
        {
            string[] driver = Answer(addr);
            if (reg == 0xFF && data == 0x00)
            {
                return Hex(driver[10]);
            }
            if (reg == 0xFF && data == 0x02)
            {
                return Hex(driver[11]);
            }
            throw new ArgumentException("NAK: no NV word at register " + reg + ", data " + data + ".");
        }

        public void cmd_GET_BUFFER_COND_EX(int addr, ref buffer_cond_ex_t cond)
        {
            cond.m_sampling_period0 = UInt32.Parse(Answer(addr)[12]);
        }
    }
}
