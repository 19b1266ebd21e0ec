/*
 * Reads every certificate in the local machine's TrustedPeople store and copies its validity
 * dates, subject and serial number into a new list of Certificado objects. The store has to exist
 * already, and the list is built before the store is closed.
 */
using System.Collections.Generic;
using DrateVio.Virtual.Types.Interno;
using System.Security.Cryptography.X509Certificates;

namespace DrateVio.Virtual.Services.Interno
{
    public class Certificados
    {
        public List<Certificado> GetCertificados()
        {
            List<Certificado> lista = new List<Certificado>();

            X509Store store = new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);
            // OpenExistingOnly makes Open throw instead of creating the store when it is absent.
            // That exception leaves GetCertificados with no list.
            store.Open(OpenFlags.OpenExistingOnly);
            X509CertificateCollection certs = store.Certificates;
            foreach (X509Certificate2 cert in certs)
            {
                Certificado certificado = new Certificado();
                certificado.DataFimValidade = cert.NotAfter;
                certificado.DataInicioValidade = cert.NotBefore;
                certificado.Descricao = cert.Subject;
                certificado.NumeroSerial = cert.SerialNumber;

                lista.Add(certificado);
            }
            // Mono empties the collection read from the store on Close: close it after the loop.
            store.Close();

            // A store with no certificates gives an empty list, not null.
            return lista;
        }
    }
}
