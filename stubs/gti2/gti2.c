/*
 * Remplaçant (stand-in) des DLL du pilote GTI2 : GtiCommX.DLL et GTI2Func.DLL.
 * Une seule bibliothèque libgti2stub.so, chargée sous Mono grâce aux <dllmap> de
 * AlvaVio.exe.config. Elle répond aux points d'entrée importés par InterfaceGTI2 comme un
 * boîtier GTI2 branché sous le nom "OrphyGTI2-0" :
 *  - partie rapide (4 voies, 12 bits) : version, acquisition cadencée sur l'horloge demandée
 *    (BaseDeTemps / Reload / UnsurN), déclenchement sur seuil, sinus connu sur chaque voie
 *    (période 200 x (voie + 1) échantillons, 2048 +/- 1500) ; la voie 0 recopie la sortie du
 *    générateur quand celui-ci est lancé (LanceGenerateur / _StopGenerateur) ;
 *  - partie lente (commandes texte "W..." par WriteBufferH8, réponses par ReadBufferH8Byte) :
 *    WVERSION, WPE (configuration / arrêt), départs WGOR, WGOSR, WGOAR, WAPREAC, WGOFR,
 *    WFPREAC, WGENEACQUI, codeur WCODINC / WCIRESUL / WSCODINC, WSPECTRO (spectre d'une lampe à
 *    travers une bande d'absorption, voir spectre()), générateur lent
 *    WSYNTH / WTELE / WDAC (sorties SA0 et SA1 rebouclées sur les entrées lentes EA6 et EA7,
 *    voir entree_lente()) ; les données sont des mots 16 bits petit-boutistes entrelacés ;
 *  - multimètre (Multimetres) : valeurs lentes instantanées, aucun capteur identifié.
 * Les conventions cdecl et stdcall sont les mêmes sous Linux x86-64. Les chaînes Unicode
 * arrivent en UTF-16 (2 octets par caractère).
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))
#define NOM_BOITIER "OrphyGTI2-0"
#define HANDLE_BOITIER 1

/* Structures telles que les marshale InterfaceGTI2 / Orphys */
typedef struct { int32_t lDataLen; uint8_t bBuffer[0x200]; } DATA_CANAL;
typedef struct { int32_t lDataLen[4]; int32_t bBufferIn[4][0x100]; } DATA_GTI;
#pragma pack(push, 1)
typedef struct { uint8_t BaseDeTemps; uint8_t Reload; int32_t UnsurN; } ACQUISITION_CONFIG;
typedef struct { uint8_t TrigOn; uint8_t PreTrigOn; uint8_t FrontMontant; int32_t Valeur; } ACQUISITION_TRIG;
typedef struct
{
	uint8_t Calibrage;
	uint8_t voie[4][3]; /* Actif, Calibre, Differentiel */
	ACQUISITION_CONFIG Config;
	ACQUISITION_TRIG Trig;
} DATA_ACQUISITION;
#pragma pack(pop)
typedef struct { int32_t nbreData; uint8_t BaseDeTemps; int32_t Frequence; int32_t BufferOut[16000]; } DATA_GENERATEUR;
typedef struct { uint8_t I2C[4]; int32_t x[16]; int32_t Timer[4]; } MODE_MULTIMETRE;

static pthread_mutex_t verrou = PTHREAD_MUTEX_INITIALIZER;
static int ouvert = 0;
static int thread_lance = 0;

static double maintenant(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec * 1e-9;
}

static int est_ouvert(int h) { return ouvert && h == HANDLE_BOITIER; }

/* ---------------------------------------------------------------- générateur */
static struct { int en_cours; DATA_GENERATEUR g; double t0; } gene;
static double echelle_y0 = 15; /* pleine échelle de l'entrée Y0 (V) au calibre demandé */

static double cadence_gene(void)
{
	/* BaseDeTemps 0 : 48 MHz ; 1 : 12 MHz / (65536 - Frequence) (voir echantillon()) */
	if (gene.g.BaseDeTemps == 0) return 48e6;
	int div = 65536 - gene.g.Frequence;
	return 12e6 / (div > 0 ? div : 1);
}

/* ---------------------------------------------------------------- signaux connus */
static int sinus(int voie, double n)
{
	return (int)lround(2048.0 + 1500.0 * sin(2.0 * M_PI * n / (200.0 * (voie + 1))));
}

/* Valeur de la voie rapide c à l'échantillon n (cadence fe) */
static int valeur_rapide(int c, int64_t n, double fe)
{
	if (c == 0 && gene.en_cours && gene.g.nbreData > 0)
	{
		int nb = gene.g.nbreData > 16000 ? 16000 : gene.g.nbreData;
		int64_t i = (int64_t)floor(n / fe * cadence_gene()) % nb;
		/* CNA 14 bits inversé (8192 = 0 V, +-10 V) -> entrée 12 bits (2048 = 0 V, +-15 V ou
		   +-7,5 V au calibre 1, comme DB15.XML) */
		double volts = (8192 - gene.g.BufferOut[i < 0 ? i + nb : i]) * 20.0 / 16384;
		int v = (int)lround(2048 + volts * 2048 / echelle_y0);
		return v < 0 ? 0 : (v > 0xfff ? 0xfff : v);
	}
	return sinus(c, (double)n);
}

/* Premier échantillon où le signal franchit le seuil dans le sens demandé, -1 sinon */
typedef int (*fn_valeur)(int, int64_t, double);
static int64_t cherche_front(fn_valeur f, int c, double fe, int seuil, int montant)
{
	int avant = f(c, 0, fe);
	for (int64_t n = 1; n < 1000000; n++)
	{
		int v = f(c, n, fe);
		if (montant ? (avant < seuil && v >= seuil) : (avant > seuil && v <= seuil)) return n;
		avant = v;
	}
	return -1;
}

/* ---------------------------------------------------------------- partie rapide */
static struct
{
	int en_cours;
	DATA_ACQUISITION cfg;
	double fe, t0, t_livre;
	int64_t origine, livres;
} rap;

static int lance_rapide(int h, DATA_ACQUISITION *cfg)
{
	static const double horloges[3] = { 6e6, 2e6, 10e6 };
	if (!est_ouvert(h) || cfg == NULL) return 0;
	rap.cfg = *cfg;
	echelle_y0 = cfg->voie[0][1] ? 7.5 : 15;
	int bt = cfg->Config.BaseDeTemps <= 2 ? cfg->Config.BaseDeTemps : 2;
	int div = (0x100 - cfg->Config.Reload) * (cfg->Config.UnsurN > 0 ? cfg->Config.UnsurN : 1);
	rap.fe = horloges[bt] / (div > 0 ? div : 1);
	rap.t0 = rap.t_livre = maintenant();
	rap.livres = 0;
	rap.origine = 0;
	if (cfg->Trig.TrigOn >= 1 && cfg->Trig.TrigOn <= 4)
		rap.origine = cherche_front(valeur_rapide, cfg->Trig.TrigOn - 1, rap.fe, cfg->Trig.Valeur, cfg->Trig.FrontMontant == 1);
	rap.en_cours = 1;
	return 1;
}

EXPORT int LanceAcqui(int h, DATA_ACQUISITION *p)
{
	pthread_mutex_lock(&verrou);
	int r = lance_rapide(h, p);
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT int _LanceAcquiManuel(int h, DATA_ACQUISITION *p, int ReloadPretrig, int BTPretrig)
{
	(void)ReloadPretrig; (void)BTPretrig;
	return LanceAcqui(h, p);
}

EXPORT int _StopAcqui(int h)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h);
	rap.en_cours = 0;
	pthread_mutex_unlock(&verrou);
	return r;
}

/* Rend le nombre total d'échantillons (toutes voies actives) ; au plus 256 par voie, par
   paquets pleins ou après 50 ms d'attente comme un transfert USB */
EXPORT int _GetUSBData(int h, DATA_GTI *d, DATA_ACQUISITION *p)
{
	(void)p;
	int total = 0;
	pthread_mutex_lock(&verrou);
	if (est_ouvert(h) && rap.en_cours && rap.origine >= 0 && d != NULL)
	{
		double t = maintenant();
		int64_t dispo = (int64_t)floor((t - rap.t0) * rap.fe) - rap.origine - rap.livres;
		if (dispo >= 0x100 || (dispo > 0 && t - rap.t_livre >= 0.05))
		{
			int n = dispo > 0x100 ? 0x100 : (int)dispo;
			for (int c = 0; c < 4; c++)
			{
				if (!rap.cfg.voie[c][0]) continue;
				for (int k = 0; k < n; k++)
					d->bBufferIn[c][k] = valeur_rapide(c, rap.origine + rap.livres + k, rap.fe);
				d->lDataLen[c] = n;
				total += n;
			}
			rap.livres += n;
			rap.t_livre = t;
		}
	}
	pthread_mutex_unlock(&verrou);
	return total;
}

EXPORT int LanceGenerateur(int h, int Boucle, DATA_GENERATEUR *g)
{
	(void)Boucle;
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h) && g != NULL;
	if (r)
	{
		gene.g = *g;
		gene.t0 = maintenant();
		gene.en_cours = 1;
	}
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT void _StopGenerateur(int h)
{
	(void)h;
	pthread_mutex_lock(&verrou);
	gene.en_cours = 0;
	pthread_mutex_unlock(&verrou);
}

/* Version de la partie rapide : commande 17 sur EpCommande (4), réponse sur EpControle (5) */
static const char VERSION_RAPIDE[] = "GTI2 RAPIDE V1.00";
static int version_demandee = 0;

EXPORT int _SendUSBDataX(int h, DATA_CANAL *d, char canal)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h) && d != NULL;
	if (r && (unsigned char)canal == 4 && d->bBuffer[0] == 17) version_demandee = 1;
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT int _GetUSBDataX(int h, DATA_CANAL *d, char canal)
{
	int r = 0;
	pthread_mutex_lock(&verrou);
	if (est_ouvert(h) && d != NULL && (unsigned char)canal == 5 && version_demandee)
	{
		r = (int)strlen(VERSION_RAPIDE);
		memcpy(d->bBuffer, VERSION_RAPIDE, r);
		d->lDataLen = r;
		version_demandee = 0;
	}
	pthread_mutex_unlock(&verrou);
	return r;
}

/* ---------------------------------------------------------------- ouverture */
EXPORT int _SetPortOpen(const uint16_t *nom)
{
	static const char attendu[] = NOM_BOITIER;
	size_t i = 0;
	if (nom == NULL) return 0;
	for (; attendu[i] != 0; i++)
		if (nom[i] != (uint16_t)attendu[i]) return 0;
	if (nom[i] != 0) return 0;
	pthread_mutex_lock(&verrou);
	ouvert = 1;
	pthread_mutex_unlock(&verrou);
	return HANDLE_BOITIER;
}

static void raz_lente(void);

EXPORT int _SetPortClose(int h)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h);
	if (r)
	{
		ouvert = 0;
		rap.en_cours = 0;
		raz_lente();
	}
	pthread_mutex_unlock(&verrou);
	return r;
}

/* Taille des paquets USB : 512 (haute vitesse) quand le boîtier est ouvert */
EXPORT int _DefineUSB(int h)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h) ? 0x200 : 0;
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT int InitDLL(int LEN) { return LEN > 0 ? 1 : 0; }

EXPORT int _ChangeVitesse(int h, int Vitesse)
{
	(void)Vitesse;
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h);
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT int _GetVersionDLL(uint16_t **s)
{
	static const char v[] = "GTI2 STUB 1.00";
	uint16_t *w = malloc(sizeof(v) * 2);
	if (s == NULL || w == NULL) { free(w); return 0; }
	for (size_t i = 0; i < sizeof(v); i++) w[i] = (uint16_t)v[i];
	*s = w; /* le marshaleur libère la nouvelle chaîne */
	return 1;
}

EXPORT int LanceTHREAD(int h)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h);
	thread_lance = r;
	pthread_mutex_unlock(&verrou);
	return r;
}

EXPORT void StopTHREAD(void) { thread_lance = 0; }
EXPORT int _IsRunTHREAD(void) { return thread_lance; }

/* ---------------------------------------------------------------- partie lente (H8) */
#define TAILLE_SORTIE 0x10000
static uint8_t sortie[TAILLE_SORTIE];
static int nb_sortie = 0;
static char ligne[0x400];
static int nb_ligne = 0;
static int table_restante = 0; /* octets bruts attendus après WTELE */

enum { ARRET, DONNEES, CODEUR };
static struct
{
	int mode;
	int nb_voies, points;
	double periode, t0;
	int64_t origine, attente, livres;
} lente = { ARRET, 1, 500, 1e-3, 0, 0, 0, 0 };
static int synth_en_cours = 0, dac[2];
/* Générateurs lents : WTELE n puis n octets (la table), puis WSYNTH 0 (SA0) ou 1 (SA1) et le pas
   en µs ; la table reçue est jouée en boucle, un octet par pas */
#define TAILLE_TABLE 16000
static uint8_t table_recue[TAILLE_TABLE];
static int nb_recus = 0;
static struct { int nb; double pas; uint8_t table[TAILLE_TABLE]; } sa[2];

static void raz_lente(void)
{
	lente.mode = ARRET;
	nb_sortie = nb_ligne = table_restante = 0;
}

static void ajoute(const void *src, int n)
{
	if (n > TAILLE_SORTIE - nb_sortie) n = TAILLE_SORTIE - nb_sortie;
	memcpy(sortie + nb_sortie, src, n);
	nb_sortie += n;
}

static void ajoute_mot(int v)
{
	uint8_t o[2] = { (uint8_t)(v & 0xff), (uint8_t)((v >> 8) & 0xff) };
	ajoute(o, 2);
}

static int valeur_lente(int c, int64_t n, double fe) { (void)fe; return sinus(c, (double)n); }

/* Mot de l'entrée lente 'canal' (numéro matériel de la liste WPE, rang 'rang') à l'échantillon n
   (instant t) : EA6 reçoit SA0 (octet 0..255 = 0..5 V), EA7 reçoit SA1 (127,5 = 0 V, +-5 V) quand
   leur table est programmée ; entrée 12 bits, 2048 = 0 V, +-10 V (DB15.XML) ; les autres voies
   gardent leur sinus */
static int entree_lente(int canal, int rang, int64_t n, double t)
{
	int k = canal - 6;
	if (k < 0 || k > 1 || sa[k].nb <= 0) return sinus(rang, (double)n);
	int64_t i = sa[k].pas > 0 ? (int64_t)floor(t / sa[k].pas) % sa[k].nb : 0;
	double volts = k == 0 ? sa[k].table[i] * 5.0 / 255 : (sa[k].table[i] - 127.5) * 10.0 / 255;
	int v = (int)lround(2048 + volts * 2048 / 10);
	return v < 0 ? 0 : (v > 0xfff ? 0xfff : v);
}

static void depart_lent(int mode)
{
	lente.mode = mode;
	lente.t0 = maintenant();
	lente.livres = 0;
	lente.origine = lente.attente = 0;
}

/* Départ déclenché sur la voie lente de rang 'voie' de la liste WPE (canal matériel voie) */
static void depart_declenche(int voie, int seuil, const char *sens, int pretrig)
{
	depart_lent(DONNEES);
	int64_t n = cherche_front(valeur_lente, voie < 0 ? 0 : voie, 1.0, seuil, sens[0] == 'M');
	if (n < 0) lente.mode = ARRET; /* seuil jamais franchi : aucune donnée */
	lente.attente = n < 0 ? 0 : n;
	lente.origine = n - pretrig;
}

static int voies_wpe[12];

static int rang_voie(int canal)
{
	for (int i = 0; i < lente.nb_voies && i < 12; i++)
		if (voies_wpe[i] == canal) return i;
	return 0;
}

/* Spectre (WSPECTRO poses temps) : lente.points mots, l'indice i valant 400 + i nm. Le
   capteur descend sous le niveau du noir (4000) de ce que la lampe lui envoie : courbe en cloche
   (maximum à 650 nm) fois la transmittance de la cuve, 10^-A d'une bande gaussienne
   GTI2_BANDE="centre largeur absorbance" (520 30 1 par défaut). Le fichier nommé par GTI2_CUVE
   dit ce qui est dans le faisceau, relu à chaque spectre : "noir" (lampe cachée), "blanc"
   (solvant) ou, sinon, l'échantillon. */
static void spectre(int poses, int temps)
{
	double centre = 520, largeur = 30, absorbance = 1, pose = poses * temps / 480.0;
	char cuve[16] = "";
	const char *bande = getenv("GTI2_BANDE"), *fichier = getenv("GTI2_CUVE");
	FILE *f = fichier ? fopen(fichier, "r") : NULL;
	if (bande) sscanf(bande, "%lf %lf %lf", &centre, &largeur, &absorbance);
	if (f) { if (fscanf(f, "%15s", cuve) != 1) cuve[0] = 0; fclose(f); }
	for (int i = 0; i < lente.points; i++)
	{
		double nm = 400 + i, x = (nm - 650) / 200, y = (nm - centre) / largeur;
		double lampe = strcmp(cuve, "noir") ? 3500 * (pose < 1 ? pose : 1) * (0.1 + 0.9 * exp(-x * x)) : 0;
		double transmittance = strcmp(cuve, "blanc") ? pow(10, -absorbance * exp(-y * y)) : 1;
		ajoute_mot((int)lround(4000 - lampe * transmittance));
	}
}

static void commande(char *cmd)
{
	char mot[32] = "", sens[4] = "M";
	int a = 0, b = 0, c = 0;
	double per = 0, mult = 1;
	if (sscanf(cmd, "%31s", mot) != 1) return;
	if (!strcmp(mot, "WVERSION")) ajoute("GTI2 LENT V1.00\r\n", 17);
	else if (!strcmp(mot, "WRESET")) { raz_lente(); synth_en_cours = 0; }
	else if (!strcmp(mot, "WPE"))
	{
		int lus = 0, pos = 0;
		if (sscanf(cmd, "WPE %d %d %lf %lf%n", &a, &b, &per, &mult, &pos) >= 4)
		{
			lente.nb_voies = a > 0 && a <= 12 ? a : 1;
			lente.points = b > 0 ? b : 1;
			lente.periode = per * mult * 1e-6 > 0 ? per * mult * 1e-6 : 1e-3;
			for (int i = 0; i < lente.nb_voies; i++)
			{
				voies_wpe[i] = i;
				if (sscanf(cmd + pos, "%d%n", &voies_wpe[i], &lus) == 1) pos += lus;
			}
		}
		else lente.mode = ARRET; /* WPE seul : arrêt */
	}
	else if (!strcmp(mot, "WGOR") || !strcmp(mot, "WGOSR") || !strcmp(mot, "WGOFR")
		|| !strcmp(mot, "WFPREAC") || !strcmp(mot, "WGENEACQUI")) depart_lent(DONNEES);
	else if (!strcmp(mot, "WGOAR") && sscanf(cmd, "WGOAR %d %d %3s", &a, &b, sens) == 3)
		depart_declenche(rang_voie(a), b, sens, 0);
	else if (!strcmp(mot, "WAPREAC") && sscanf(cmd, "WAPREAC %d %d %d %3s", &c, &a, &b, sens) == 4)
		depart_declenche(rang_voie(a), b, sens, c);
	else if (!strcmp(mot, "WCIRESUL")) depart_lent(CODEUR);
	else if (!strcmp(mot, "WSCODINC")) lente.mode = ARRET;
	else if (!strcmp(mot, "WSPECTRO") && sscanf(cmd, "WSPECTRO %d %d", &a, &b) == 2) spectre(a, b);
	else if (!strcmp(mot, "WTELE") && sscanf(cmd, "WTELE %d", &a) == 1) { table_restante = a > 0 ? a : 0; nb_recus = 0; }
	else if (!strcmp(mot, "WSYNTH") && sscanf(cmd, "WSYNTH %d %lf", &a, &per) >= 1)
	{
		synth_en_cours = (a == 0 || a == 1);
		if (synth_en_cours)
		{
			sa[a].nb = nb_recus;
			sa[a].pas = per * 1e-6;
			memcpy(sa[a].table, table_recue, nb_recus);
		}
	}
	else if (!strcmp(mot, "WDAC") && sscanf(cmd, "WDAC %d %d", &a, &b) == 2 && a >= 0 && a < 2) dac[a] = b;
	/* WBIN, WRPOSITION, WCODINC, WRESUL : rien à répondre */
}

static void recoit(const uint8_t *src, int n)
{
	for (int i = 0; i < n; i++)
	{
		if (table_restante > 0) /* échantillons du générateur lent */
		{
			table_restante--;
			if (nb_recus < TAILLE_TABLE) table_recue[nb_recus++] = src[i];
			continue;
		}
		if (src[i] == '\r')
		{
			ligne[nb_ligne] = 0;
			commande(ligne);
			nb_ligne = 0;
		}
		else if (nb_ligne < (int)sizeof(ligne) - 1) ligne[nb_ligne++] = (char)src[i];
	}
}

/* Ajoute à la sortie les échantillons lents dus depuis le départ */
static void produit_lent(void)
{
	if (lente.mode == ARRET) return;
	double t = maintenant() - lente.t0;
	if (lente.mode == CODEUR)
	{
		/* Un enregistrement de 12 octets toutes les 10 ms : temps (pas de 0,2 µs), position */
		int64_t dus = (int64_t)(t / 0.01);
		while (lente.livres < dus && nb_sortie + 12 <= TAILLE_SORTIE)
		{
			uint32_t ticks = (uint32_t)(lente.livres * 0.01 / 2e-7);
			uint8_t rec[12] = { 0 };
			rec[0] = ticks & 0xff; rec[1] = (ticks >> 8) & 0xff;
			rec[2] = (ticks >> 16) & 0xff; rec[3] = (ticks >> 24) & 0xff;
			int v = sinus(0, (double)lente.livres);
			rec[4] = v & 0xff; rec[5] = (v >> 8) & 0xff;
			ajoute(rec, 12);
			lente.livres++;
		}
		return;
	}
	int64_t dus = (int64_t)floor(t / lente.periode) + 1 - lente.attente;
	if (dus > lente.points) dus = lente.points;
	while (lente.livres < dus && nb_sortie + 2 * lente.nb_voies <= TAILLE_SORTIE)
	{
		int64_t n = lente.origine + lente.livres;
		for (int c = 0; c < lente.nb_voies; c++) ajoute_mot(entree_lente(voies_wpe[c], c, n, n * lente.periode));
		lente.livres++;
	}
	if (lente.livres >= lente.points) lente.mode = ARRET;
}

static int lit(uint8_t *dst, int max)
{
	produit_lent();
	int n = nb_sortie < max ? nb_sortie : max;
	memcpy(dst, sortie, n);
	memmove(sortie, sortie + n, nb_sortie - n);
	nb_sortie -= n;
	return n;
}

EXPORT int WriteBufferH8(int h, DATA_CANAL *d)
{
	pthread_mutex_lock(&verrou);
	int r = est_ouvert(h) && d != NULL;
	if (r) recoit(d->bBuffer, d->lDataLen < 0 ? 0 : (d->lDataLen > 0x200 ? 0x200 : d->lDataLen));
	pthread_mutex_unlock(&verrou);
	return r ? d->lDataLen : 0;
}

EXPORT int ReadBufferH8Byte(int h, DATA_CANAL *d)
{
	int n = 0;
	pthread_mutex_lock(&verrou);
	if (est_ouvert(h) && d != NULL) n = lit(d->bBuffer, 0x200);
	if (d != NULL) d->lDataLen = n;
	pthread_mutex_unlock(&verrou);
	return n;
}

EXPORT int ReadBufferH8String(int h, char **s)
{
	uint8_t tampon[0x201];
	int n = 0;
	pthread_mutex_lock(&verrou);
	if (est_ouvert(h)) n = lit(tampon, 0x200);
	pthread_mutex_unlock(&verrou);
	tampon[n] = 0;
	char *copie = malloc(n + 1);
	if (s == NULL || copie == NULL) { free(copie); return 0; }
	memcpy(copie, tampon, n + 1);
	*s = copie; /* le marshaleur libère la nouvelle chaîne */
	return n;
}

EXPORT void SendH8(DATA_CANAL *d) { WriteBufferH8(HANDLE_BOITIER, d); }

EXPORT int GetH8(DATA_CANAL *d, int LenBuffer, uint8_t Unicode)
{
	(void)Unicode;
	int n = 0;
	pthread_mutex_lock(&verrou);
	if (ouvert && d != NULL) n = lit(d->bBuffer, LenBuffer < 0 ? 0 : (LenBuffer > 0x200 ? 0x200 : LenBuffer));
	if (d != NULL) d->lDataLen = n;
	pthread_mutex_unlock(&verrou);
	return n;
}

EXPORT int GetLenH8(void)
{
	pthread_mutex_lock(&verrou);
	produit_lent();
	int n = nb_sortie;
	pthread_mutex_unlock(&verrou);
	return n;
}

EXPORT int EmptyBuffer(void)
{
	pthread_mutex_lock(&verrou);
	nb_sortie = 0;
	pthread_mutex_unlock(&verrou);
	return 1;
}

EXPORT void _StopAcquiLENTE(void)
{
	pthread_mutex_lock(&verrou);
	lente.mode = ARRET;
	pthread_mutex_unlock(&verrou);
}

/* ---------------------------------------------------------------- multimètre */
EXPORT int Multimetres(int h, MODE_MULTIMETRE *m)
{
	static double t_depart = -1;
	pthread_mutex_lock(&verrou);
	int ok = est_ouvert(h) && m != NULL;
	if (ok)
	{
		double t = maintenant();
		if (t_depart < 0) t_depart = t;
		/* Voies lentes : sinus de période 10 s x (voie + 1) ; x13..x16 = 0 : aucun capteur */
		for (int c = 0; c < 12; c++)
			m->x[c] = (int)lround(2048.0 + 1500.0 * sin(2.0 * M_PI * (t - t_depart) / (10.0 * (c + 1))));
		for (int c = 12; c < 16; c++) m->x[c] = 0;
		for (int c = 0; c < 4; c++) m->Timer[c] = 0;
	}
	pthread_mutex_unlock(&verrou);
	return ok ? 0 : 200;
}
