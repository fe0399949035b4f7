/* Stand-in des boîtiers série (stubs/serial) : bibliothèque chargée par LD_PRELOAD devant Mono.
 * SerialPort.Open de Mono lève et baisse DTR/RTS par ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ;
 * un pseudo-terminal (socat) refuse ces quatre demandes (ENOTTY) et Open échoue alors
 * ("Inappropriate ioctl for device"). Ici, ces quatre demandes refusées par ENOTTY réussissent
 * (lignes DTR, RTS, CTS, DSR, CD levées) ; tout autre appel passe tel quel. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long requete, ...)
{
	static int (*vrai_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, requete);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!vrai_ioctl)
		vrai_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = vrai_ioctl(fd, requete, arg);
	if (r < 0 && errno == ENOTTY && (requete == TIOCMGET || requete == TIOCMSET || requete == TIOCMBIS || requete == TIOCMBIC)) {
		if (requete == TIOCMGET && arg)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		errno = 0;
		return 0;
	}
	return r;
}
