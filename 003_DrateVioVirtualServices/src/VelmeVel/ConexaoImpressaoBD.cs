/*
 * Holds database connection settings (server, port, database, user and password) as strings, which
 * XmlSerializer maps to the elements servidor, porta, banco, usuario and senha.
 */
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.VelmeVel
{
    public class ConexaoImpressaoBD
    {
        [XmlElement("servidor")]
        public string Servidor { get; set; }

        [XmlElement("porta")]
        public string Porta { get; set; }

        [XmlElement("banco")]
        public string Banco { get; set; }

        [XmlElement("usuario")]
        public string Usuario { get; set; }

        [XmlElement("senha")]
        public string Senha { get; set; }
    }
}
