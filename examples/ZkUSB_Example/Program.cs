/*
 * Runs the USB fingerprint connector end to end from a console. It prints each connector event,
 * connects, loads two templates and presses a finger twice: once with a loaded template and once
 * with an unknown one. It then enrols with three presses, deletes user 1, reads and disconnects.
 * The presses come from the static AxZKFPEngX.PlaceFinger, which reaches every engine that has
 * called InitEngine and not yet EndEngine.
 */
using System;
using AxZKFPEngXControl;
using ZkUSB_DeviceConnector;

namespace ZkUSB_Example
{
    public static class Program
    {
        public static void Main()
        {
            ZkUSB_Connector connector = new ZkUSB_Connector("1", "Leitor USB", "Entrada", 0, "", 0, true, 1, true, true,
                                                            false, false, false, false, 0, false, 0, 0, 0, false, false, 0, true);

            connector.OnConnectedDevice += (sender, idDevice) => Console.WriteLine("Ligado: equipamento " + idDevice);
            connector.OnDisconnectedDevice += (sender, idDevice) => Console.WriteLine("Desligado: equipamento " + idDevice);
            connector.OnErrorConnectingDevice += (sender, e) => Console.WriteLine("Erro: equipamento " + e.IdDevice + ": " + e.ErrorMessage);
            connector.OnUserVerify += (sender, e) => Console.WriteLine("Verificado: equipamento " + e.IdDevice + ", utilizador " + e.EnrollNumber);
            connector.OnUserNotVerify += (sender, e) => Console.WriteLine("N\u00E3o verificado: equipamento " + e.IdDevice);
            connector.OnFingerOnDevice += (sender, e) => Console.WriteLine("Dedo: equipamento " + e.IdDevice + ", qualidade " + e.Quality);
            connector.OnEnrollFingerDevice += (sender, e) => Console.WriteLine("Registo: equipamento " + e.IdDevice + ": " + e.Message + " (erro " + e.Error + ", template " + e.Template + ")");

            connector.ConnectCOM();
            // The five arguments line up in type with the columns of
            // AccessUtils.GenerateFingerStrTable: three ints, a string, then an int.
            connector.SetEnrollData(1, 0, 0, "template-do-utilizador-1", 0);
            connector.SetEnrollData(2, 0, 0, "template-do-utilizador-2", 0);

            // The engine's cache lookup matches only equal strings. This press can match the
            // template loaded for user 2, while the next press matches no cached entry.
            AxZKFPEngX.PlaceFinger("template-do-utilizador-2", 80);
            AxZKFPEngX.PlaceFinger("template-desconhecido", 60);

            // Once in enrol mode, the engine raises OnEnroll on the third press and reports
            // success only when all three templates are equal. The loop therefore presses the same
            // template three times.
            connector.StartEnroll(3, 0);
            for (int i = 0; i < 3; i++)
                AxZKFPEngX.PlaceFinger("template-do-utilizador-3", 90);

            Console.WriteLine("Apagar utilizador 1: " + connector.DeleteEnrollData(1, 0));
            connector.ReadFingerPrint();
            connector.Disconnect();
        }
    }
}
