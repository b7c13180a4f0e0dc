/*
 * Prints what CryptoProvider.Decrypt returns for args[0] and args[2], with args[1] parsed as a
 * bool.
 */
using System;

namespace RalneTro
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine(new CryptoProvider().Decrypt(args[0], bool.Parse(args[1]), args[2]));
        }
    }
}
