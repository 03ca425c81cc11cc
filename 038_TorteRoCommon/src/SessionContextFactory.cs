using System;
using System.Linq;
using System.Configuration;
using System.Reflection;
using Microsoft.PointOfService;

namespace TorteRo.Common
{
    /// <summary>
    /// ISessionContext 생성용 팩토리
    /// </summary>
    class SessionContextFactory
    {
        /// <summary>
        /// ISessionContext 인스턴스 생성
        /// </summary>
        /// <param name="sessionID">컨슈머 ID</param>
        /// <param name="device">포스 장치</param>
        /// <param name="consumerEventPort">컨슈머 이벤트 리스닝 포트 설정</param>
        /// <param name="log">로그 객체</param>
        /// <param name="devicename">포스 장치 이름</param>
        /// <returns>ISessionContext 인터페이스</returns>
        internal static ISessionContext CreateSessionContextInstance(string sessionID, PosDevice device, object consumerEventPort, ILog log, string devicename)
        {
            // Without this setting the built-in implementation is used.
            if (!StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CommonBehavior_SessionContextImpl"))
                return new SessionContextDefaultImpl(sessionID, device, consumerEventPort, log, devicename);
            else
            {
                // ISessionContext 구현 클래스의 어셈블리와 클래스명 지정 "경로.dll,네임스페이스.클래스"
                string assemblyAndClassName = ConfigurationManager.AppSettings["CommonBehavior_SessionContextImpl"];
                // CommonBehavior_SessionContextImpl 설정 값이 비정상적이면 오류 발생
                string[] assemblyAndType = assemblyAndClassName.Split(',');
                // The setting is split on the first comma into an assembly path and a type name; a
                // value without a comma, a type that cannot be found or an unmatched constructor
                // throws.
                Assembly asm = Assembly.LoadFrom(assemblyAndType[0]);
                Type t = asm.GetType(assemblyAndType[1]);
                // The type needs a constructor taking (string, PosDevice, object, ILog, string) in
                // that order.
                return (ISessionContext)Activator.CreateInstance(t, new object[] { sessionID, device, consumerEventPort, log, devicename });
            }
        }
    }
}
