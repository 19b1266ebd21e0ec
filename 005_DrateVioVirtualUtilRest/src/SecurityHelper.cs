using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Permissões da pasta do sistema (ProjectInstaller). No Windows mexe na ACL da pasta, herdada
    /// por subpastas e arquivos; no Mono (Unix), onde não há ACL, nos bits de permissão da pasta e
    /// de tudo dentro dela.
    /// </summary>
    public static class SecurityHelper
    {
        #region RemoveAll
        /// <summary>Tira todas as permissões da pasta; no Unix só o dono fica com acesso.</summary>
        public static void RemoveAll(string pDiretorio)
        {
            if (EhUnix())
            {
                AlteraModo(pDiretorio, Convert.ToUInt32("700", 8));
                return;
            }
            DirectorySecurity lSeguranca = Directory.GetAccessControl(pDiretorio);
            lSeguranca.SetAccessRuleProtection(true, false);
            foreach (FileSystemAccessRule lRegra in lSeguranca.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                lSeguranca.RemoveAccessRuleSpecific(lRegra);
            Directory.SetAccessControl(pDiretorio, lSeguranca);
        }
        #endregion

        #region SetDirectorySecurityForEveryone
        /// <summary>Dá a todos (Everyone / dono, grupo e outros) os direitos pedidos na pasta.</summary>
        public static void SetDirectorySecurityForEveryone(string pDiretorio, FileSystemRights pDireitos)
        {
            if (EhUnix())
            {
                uint lBits = 0;
                if ((pDireitos & FileSystemRights.ReadData) != 0) lBits |= 4;
                if ((pDireitos & FileSystemRights.WriteData) != 0) lBits |= 2;
                if ((pDireitos & FileSystemRights.ExecuteFile) != 0) lBits |= 1;
                AlteraModo(pDiretorio, Convert.ToUInt32("700", 8) | (lBits << 3) | lBits);
                return;
            }
            DirectorySecurity lSeguranca = Directory.GetAccessControl(pDiretorio);
            lSeguranca.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), pDireitos,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            Directory.SetAccessControl(pDiretorio, lSeguranca);
        }
        #endregion

        #region Unix
        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string pCaminho, uint pModo);

        private static bool EhUnix()
        {
            return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
        }

        private static void AlteraModo(string pDiretorio, uint pModo)
        {
            if (!Directory.Exists(pDiretorio))
                throw new DirectoryNotFoundException(pDiretorio);
            foreach (string lCaminho in Directory.GetFileSystemEntries(pDiretorio, "*", SearchOption.AllDirectories))
                Chmod(lCaminho, pModo);
            Chmod(pDiretorio, pModo);
        }

        private static void Chmod(string pCaminho, uint pModo)
        {
            if (chmod(pCaminho, pModo) != 0)
                throw new Win32Exception(Marshal.GetLastWin32Error(), "chmod " + pCaminho);
        }
        #endregion
    }
}
